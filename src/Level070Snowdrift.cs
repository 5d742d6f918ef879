/*
 * Clears a snowdrift over three taps, fading one layer per tap. After the third fade it frees the
 * burner for the bucket and hides itself.
 */
using UnityEngine;
using DG.Tweening;

public class Level070Snowdrift : TapBehaviour {
	public SpriteRenderer[] layers;
	public Level070Bucket bucket;
	private Collider2D snowdriftCollider;
	private int taps;
	void Start () {
		snowdriftCollider = GetComponent<Collider2D> ();
	}
	
	public override void OnTap (Vector2 tapPosition)
	{
		// The collider is off during each fade, so quick taps cannot skip a layer. Because taps
		// reaches 2, layers needs at least three entries.
		snowdriftCollider.enabled = false;
		AudioManager.Instance.PlaySound ("Magic", 1f);
		layers [taps].DOFade (0, 0.5f).OnComplete(() => {
			if (taps == 2) {
				bucket.isBurnerFree = true;
				this.gameObject.SetActive (false);
				this.enabled = false;
			}
			else {
				taps++;
				snowdriftCollider.enabled = true;
			}
		});

	}
}
