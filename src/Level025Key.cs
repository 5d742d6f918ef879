/*
 * Using the key swaps the closed door for the opened one and turns on the bucket's collider, which
 * opens the next step.
 */
using DG.Tweening;
using UnityEngine;

public class Level025Key : MonoBehaviour {
	public GameObject bucket;
	public SpriteRenderer openedDoor;
	public SpriteRenderer closedDoor;

	void Start () {
		GetComponent<Entity> ().onUse.AddAction (OnKeyUse);
	}

	private void OnKeyUse() {
		openedDoor.DOFade (1.0f, 0.5f);
		closedDoor.DOFade (0.0f, 0.5f);
		AudioManager.Instance.PlaySound ("Magic", 1.0f);
		bucket.GetComponent<Collider2D> ().enabled = true;
	}
}
