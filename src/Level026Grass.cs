/*
 * A tap fades out the grass and enables the knife's collider, then switches off its own collider
 * and component.
 */
using DG.Tweening;
using UnityEngine;

public class Level026Grass : TapBehaviour {
	public GameObject knife;

	public override void OnTap(Vector2 tapPosition) {
		GetComponent<SpriteRenderer> ().DOFade (0.0f, 0.5f);
		AudioManager.Instance.PlaySound ("Magic", 1.0f);
		knife.GetComponent<Collider2D> ().enabled = true;
		Deactivate ();
	}

	private void Deactivate() {
		GetComponent<Collider2D> ().enabled = false;
		this.enabled = false;
	}
}
