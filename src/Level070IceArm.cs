/*
 * Waits for the arm's RotateBehaviour to report its required rotation. One second later it hides
 * the lock and the arm, plays an unlock sound, and fades in the opened doors. CompleteLevel is
 * called only after that 0.5 second fade ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level070IceArm : MonoBehaviour {
	public GameObject doorLock;
	public SpriteRenderer openedDoors;
	public LocationController controller;

	private RotateBehaviour behaviour;
	void Start () {
		behaviour = GetComponent<RotateBehaviour> ();
		behaviour.onRequired.AddAction(OpenLock);
	}

	void OpenLock() {
		Invoke ("Complete", 1f);
	}
		
	void Complete() {
		doorLock.SetActive (false);
		this.gameObject.SetActive (false);
		AudioManager.Instance.PlaySound ("Unlock", 1f);
		openedDoors.DOFade (1, 0.5f).OnComplete (() => {
			controller.CompleteLevel (true);
		});
	}
}
