/*
 * Tapping slides the curtain to x -2.5. When it arrives, the palette's collider is enabled so the
 * palette can be used.
 */
using UnityEngine;
using DG.Tweening;

public class Level071Curtain : TapBehaviour {
	public Collider2D palette;
	private Collider2D curtainCollider;
	void Start () {
		curtainCollider = GetComponent<Collider2D> ();
	}
	
	public override void OnTap (Vector2 tapPosition)
	{
		// The collider goes off at once, so the slide starts only once.
		curtainCollider.enabled = false;
		AudioManager.Instance.PlaySound ("Magic", 1f);
		this.transform.DOMoveX (-2.5f, 0.5f).OnComplete (() => {
			palette.enabled = true;
			this.enabled = false;
		});
	}
}
