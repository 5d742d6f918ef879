/*
 * Using the box snaps it onto the used object's position, restores its shadow and enables the
 * key's collider. After that the box takes no more input.
 */
using DG.Tweening;
using UnityEngine;

public class Level025Box : MonoBehaviour {
	public GameObject key;
	public SpriteRenderer shadow;

	void Start () {
		GetComponent<Entity> ().IsDestroy = false;
		GetComponent<Entity> ().onUse.AddAction (OnBoxMoved);
		// The shadow hides while the box is dragged and returns on reset.
		GetComponent<Entity> ().onBeginDrag.AddAction (() => {
			shadow.enabled = false;
		});
		GetComponent<Entity> ().onReset.AddAction (() => {
			shadow.enabled = true;
		});
	}

	private void OnBoxMoved() {
		key.GetComponent<Collider2D> ().enabled = true;
		transform.position = GetComponent<Entity> ().GetUsedObject().position;
		shadow.enabled = true;
		AudioManager.Instance.PlaySound ("PlaceItem", 1.0f);
		Deactivate ();
	}

	private void Deactivate () {
		GetComponent<Collider2D> ().enabled = false;
		this.enabled = false;
	}
}
