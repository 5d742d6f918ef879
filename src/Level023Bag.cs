/*
 * A tap opens the bag: the closed sprite fades out while the open bag and the oranges fade in,
 * then the collider and this component switch off.
 */
using DG.Tweening;
using UnityEngine;

public class Level023Bag : TapBehaviour {
	public SpriteRenderer closeBag;
	public SpriteRenderer openBag;
	public SpriteRenderer oranges;

	public override void OnTap(Vector2 tapPosition) {
		closeBag.DOFade (0.0f, 0.5f);
		openBag.DOFade (1.0f, 0.5f);
		oranges.DOFade (1.0f, 0.5f);
		AudioManager.Instance.PlaySound ("Magic", 1.0f);
		Deactivate ();
	}

	private void Deactivate() {
		GetComponent<Collider2D> ().enabled = false;
		this.enabled = false;
	}
}
