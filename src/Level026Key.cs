/*
 * The entity's start position is set to (1.665, -1.15), and the y matches where Level026Knife
 * drops the key. Using the key completes the level once the door fades in.
 */
using DG.Tweening;
using UnityEngine;

public class Level026Key : MonoBehaviour {
	public SpriteRenderer openedDoor;
	public LocationController controller;

	void Start () {
		GetComponent<Entity> ().startPosition = new Vector3 (1.665f, -1.15f, -0.03f);
		GetComponent<Entity> ().onUse.AddAction (OnKeyUse);
	}

	private void OnKeyUse() {
		AudioManager.Instance.PlaySound ("Unlock", 1.0f);
		openedDoor.DOFade (1.0f, 0.5f).OnComplete (() => {
			controller.CompleteLevel (true);
		});
	}
}
