/*
 * Each use of the burner cuts one item. The item is taken off the entity's object list and fades
 * in while the burner sweeps diagonally across it. The burner then returns to its rest spot. After
 * the eighth cut, the door opens and the level completes.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Level024Burner : MonoBehaviour {
	public SpriteRenderer openedDoor;
	public SpriteRenderer shadow;
	public LocationController controller;
	private int burnedItems = 0;
	private Transform cutTr;

	void Start () {
		GetComponent<Entity> ().IsDestroy = false;
		GetComponent<Entity> ().onUse.AddAction (OnBurn);
		GetComponent<Entity> ().onBeginDrag.AddAction (() => {
			shadow.enabled = false;
		});
		GetComponent<Entity> ().onReset.AddAction (() => {
			shadow.enabled = true;
		});
	}

	private void OnBurn() {
		GetComponent<Collider2D> ().enabled = false;
		cutTr = GetComponent<Entity> ().GetUsedObject ();
		GetComponent<Entity> ().objects.Remove (cutTr);
		// CheckVictory runs when the fade ends, so the count of 8 is checked after each item's
		// fade.
		burnedItems = burnedItems + 1;
		cutTr.GetComponent<SpriteRenderer> ().DOFade (1.0f, 0.7f).OnComplete (() => {
			CheckVictory ();
		});
		// The sweep runs from 0.2 up-left of the item to 0.2 down-right: an item at (1, 0) is
		// crossed from (0.8, 0.2) to (1.2, -0.2).
		transform.position = new Vector3 (cutTr.position.x - 0.2f, cutTr.position.y + 0.2f, -0.03f);
		transform.DOMove (new Vector3 (cutTr.position.x + 0.2f, cutTr.position.y - 0.2f, -0.03f), 0.7f).OnComplete (() => {
			transform.DOMove (new Vector3 (-1.5f, -1.7f, -0.03f), 0.7f).OnComplete (() => {
				// The collider returns only after the burner is back at rest, so it takes no input
				// mid-sweep.
				GetComponent<Collider2D> ().enabled = true;
			});
		});
		AudioManager.Instance.PlaySound ("PlasmaCutting", 1.0f);
	}

	private void CheckVictory() {
		if (burnedItems == 8) {
			openedDoor.DOFade (1.0f, 0.5f).OnComplete (() => {
				controller.CompleteLevel (true);
			});
			AudioManager.Instance.PlaySound ("CreakRustyMetal", 1.0f);
			GetComponent<Collider2D> ().enabled = false;
			gameObject.SetActive (false);
			this.enabled = false;
		}
	}
}
