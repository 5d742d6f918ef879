/*
 * Runs a draggable bucket that fills with six icicles, melts them on a burner, then pours water to
 * reveal the ice arm. Level070Icicle calls AddIcicle, and Level070Snowdrift sets isBurnerFree.
 * Dropping a full bucket within 0.5 of burnerPosition, while the burner is free, starts a steam
 * fade. When the fade ends, MeltIce turns off dragging and enables the Entity, whose use action
 * runs PourWater.
 */
using UnityEngine;
using DG.Tweening;

public class Level070Bucket : MonoBehaviour {
	public Collider2D bucketCollider;
	public bool isFull;
	public bool isBurnerFree;
	public Vector3 burnerPosition;
	public Transform waterLevel;
	public Transform smallArm;
	public Transform bigArm;
	public Transform waterFlow;
	public SpriteRenderer hot;
	public SpriteRenderer Puddle;
	private int icicles;
	private Entity entity;
	private FreeDragBehaviours behaviour;
	void Start () {
		entity = GetComponent<Entity> ();
		entity.IsDestroy = false;
		entity.minDistanceToUse = 1;
		entity.onUse.AddAction (PourWater);
		bucketCollider = GetComponent<Collider2D> ();
		behaviour = GetComponent<FreeDragBehaviours> ();
		// While the bucket is dragged its z is -0.05, and on release it goes back to -0.04.
		behaviour.onBeginDrag.AddAction(() => ChangeZ(true));
		behaviour.onEndDrag.AddAction(() => {
			PlaceOnFloor();
			ChangeZ(false);
		});
	}

	public void AddIcicle() {
		icicles++;
		// Only an exact count of six marks the bucket full, and later calls never clear it.
		if (icicles == 6) {
			isFull = true;
		}
	}

	private void PlaceOnFloor() {
		// The collider stays off while the bucket drops back to y 0, so it cannot be grabbed in
		// mid-fall.
		if (this.transform.position.y > 0) {
			bucketCollider.enabled = false;
			this.transform.DOMoveY(0, 0.5f).OnComplete (() => bucketCollider.enabled = true);
		}
		// The check uses the position at release, before the drop tween has moved the bucket. For
		// example, a bucket at (1.3, 0.2) with the burner at (1.0, 0.0) passes both axes.
		if (System.Math.Abs (burnerPosition.x - this.transform.position.x) < 0.5f) {
			
			if (System.Math.Abs (burnerPosition.y - this.transform.position.y) < 0.5f) {
				if (isFull && isBurnerFree) {
					this.transform.position = burnerPosition;
					bucketCollider.enabled = false;
					AudioManager.Instance.PlaySound ("Steam", 1f);
					// The collider stays off for the 3 seconds of fade in and fade out, until
					// MeltIce turns it back on.
					hot.DOFade (1, 1.5f).OnComplete (() => hot.DOFade (0, 1.5f).OnComplete (MeltIce));
					waterLevel.DOLocalMoveY (0.42f, 1.5f);
				}
			}
		}
	}

	void ChangeZ(bool isUp) {
		var position = this.transform.position;
		if (isUp) {
			this.transform.position = new Vector3 (position.x, position.y, -0.05f);
		} else {
			this.transform.position = new Vector3 (position.x, position.y, -0.04f);
		}
	}

	private void MeltIce() {
		bucketCollider.enabled = true;
		// Clearing isBurnerFree stops a second heating run.
		isBurnerFree = false;
		behaviour.enabled = false;
		entity.enabled = true;
		entity.startPosition = this.transform.position;
	}

	private void PourWater() {
		bucketCollider.enabled = false;
		// With the collider off the bucket cannot be used again. The ice arm appears 1.5 seconds
		// after the 0.5 second tilt finishes.
		this.transform.DOMove (new Vector3 (0.81f, 1.93f, -0.04f), 0.5f);
		this.transform.DORotate (new Vector3 (0, 0, 90), 0.5f).OnComplete (() => {
			waterFlow.gameObject.SetActive(true);
			AudioManager.Instance.PlaySound("Water2", 1f);
			Puddle.DOFade(1, 1f);
			Invoke("AddIceArm", 1.5f);
		});
	}

	void AddIceArm() {
		smallArm.gameObject.SetActive (true);
		bigArm.gameObject.SetActive (true);
		this.gameObject.SetActive (false);
		this.enabled = false;
	}
}
