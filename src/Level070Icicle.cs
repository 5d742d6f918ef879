/*
 * Drops an icicle into the bucket when it is tapped while the bucket is beneath it. Otherwise the
 * icicle shakes and plays a rope sound.
 */
using UnityEngine;
using DG.Tweening;

public class Level070Icicle : TapBehaviour {
	public Level070Bucket bucket;
	private Collider2D icicleCollider;
	void Start () {
		icicleCollider = GetComponent<Collider2D>();
	}

	public override void OnTap (Vector2 tapPosition)
	{
		// The bucket must be within 0.4 horizontally and above y -0.75.
		if (System.Math.Abs(bucket.transform.position.x - this.transform.position.x) < 0.4f) {
			if (bucket.transform.position.y > -0.75f) {
				icicleCollider.enabled = false;
				// Both colliders are off during the 0.7 second fall, so the bucket cannot be
				// dragged away before AddIcicle runs. On landing the bucket's collider is turned
				// back on.
				bucket.bucketCollider.enabled = false;
				this.transform.DOMoveY (bucket.transform.position.y + 0.9f, 0.7f).OnComplete(() => {
					AudioManager.Instance.PlaySound("MetalHit", 1f);
					bucket.AddIcicle ();
					this.gameObject.SetActive (false);
					bucket.bucketCollider.enabled = true;
					this.enabled = false;
				});
			} else {
				// DOKill(true) finishes any running shake first, so repeated taps do not pile up
				// rotations.
				this.transform.DOKill (true);
				this.transform.DOShakeRotation (0.5f, new Vector3(0, 0, 15), 10, 90, true);
				AudioManager.Instance.PlaySound ("Rope", 1f);
			}
		} else {
			this.transform.DOKill (true);
			this.transform.DOShakeRotation (0.5f, new Vector3(0, 0, 15), 10, 90, true);
			AudioManager.Instance.PlaySound ("Rope", 1f);
		}
	}
}
