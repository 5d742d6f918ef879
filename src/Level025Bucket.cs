/*
 * A tap moves the bucket into place and turns on the mop. Each AddWater call from the mop raises
 * the water by 0.1.
 */
using DG.Tweening;
using UnityEngine;

public class Level025Bucket : TapBehaviour {
	public Level025Mop mop;
	public Transform water;

	public override void OnTap(Vector2 tapPosition){
		transform.DOMove (new Vector3 (-1.7f, -2.4f, -0.02f), 0.5f);
		AudioManager.Instance.PlaySound ("Magic", 1.0f);
		mop.isActive = true;
		Deactivate ();
	}

	public void AddWater() {
		water.DOKill ();
		water.DOLocalMoveY (water.localPosition.y + 0.1f, 0.2f);
	}

	private void Deactivate() {
		GetComponent<Collider2D> ().enabled = false;
	}
}
