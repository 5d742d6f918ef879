/*
 * Using the ticket hides it at once and fades in the open doors, and the level completes when that
 * fade finishes.
 */
using DG.Tweening;
using UnityEngine;

public class Level022Ticket : MonoBehaviour {
	public SpriteRenderer openDoors;
	public LocationController controller;

	void Start () {
		GetComponent<Entity> ().onUse.AddAction (OnTicketUse);
	}

	private void OnTicketUse() {
		openDoors.DOFade (1.0f, 0.5f).OnComplete (() => {
			controller.CompleteLevel (true);
		});
		AudioManager.Instance.PlaySound ("Magic", 1.0f);
		GetComponent<Collider2D> ().enabled = false;
		gameObject.SetActive (false);
		this.enabled = false;
	}
}
