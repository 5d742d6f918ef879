using DG.Tweening;
using UnityEngine;

public class Level021Knife : TapBehaviour {
	public Entity lighter;

	public override void OnTap(Vector2 tapPosition) {
		// Registration with the lighter waits until the knife has finished sliding into place.
		transform.DOMoveX (0.0f, 0.5f).OnComplete (() => {
			// Adding the knife to the lighter's objects is what lets the lighter be used on it.
			lighter.objects.Add(GetComponent<Transform> ());
			GetComponent<Collider2D> ().enabled = false;
			this.enabled = false;
		});
		AudioManager.Instance.PlaySound ("Magic", 1.0f);
	}
}
