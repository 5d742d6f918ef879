/*
 * When the tilt completes, the balloon slides to x -1.5 over 0.7 s with a looped sound.
 */
using UnityEngine;
using DG.Tweening;

public class Level024Ballon : MonoBehaviour {

	void Start () {
		GetComponent<TiltBehaviours> ().onComplete.AddAction (BalloonMove);
	}

	private void BalloonMove() {
		transform.DOMoveX (-1.5f, 0.7f);
		AudioManager.Instance.PlaySound ("DragWoodLooped", 1.0f);
		this.enabled = false;
	}
}
