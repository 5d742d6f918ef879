using DG.Tweening;
using UnityEngine;

public class Level021Knife : TapBehaviour {
	public Entity lighter;

	public override void OnTap(Vector2 tapPosition) {
		// The collider goes off at once, so a tap during the slide does not start it again.
		GetComponent<Collider2D> ().enabled = false;
		// Registration with the lighter waits until the knife has finished sliding into place.
		transform.DOMoveX (0.0f, 0.5f).OnComplete (() => {
			// Adding the knife to the lighter's objects is what lets the lighter be used on it.
			lighter.objects.Add(GetComponent<Transform> ());
			this.enabled = false;
		});
		AudioManager.Instance.PlaySound ("Magic", 1.0f);
	}
}
