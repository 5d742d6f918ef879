/*
 * A tap fades out the running water and sets the mop's isCraneClosed flag, which lets mopped
 * puddles stay dry, then switches itself off.
 */
using DG.Tweening;
using UnityEngine;

public class Level025Valve : TapBehaviour {
	public SpriteRenderer water;
	public Level025Mop mop;

	public override void OnTap(Vector2 tapPosition) {
		water.DOFade (0.0f, 0.5f);
		AudioManager.Instance.PlaySound ("Valve", 1.0f);
		mop.isCraneClosed = true;
		Deactivate ();
	}

	private void Deactivate() {
		GetComponent<Collider2D> ().enabled = false;
		this.enabled = false;
	}
}
