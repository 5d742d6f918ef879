/*
 * Handles a stone Entity that strikes twice. Each use moves the stone to a strike point, plays a
 * hit, and returns it to startPosition. The first hit shows a dent. The second swaps the dent for
 * a hole and oil, and adds the oil as a target for the oiler.
 */
using UnityEngine;
using DG.Tweening;

public class Level074Stone : MonoBehaviour {

	public Entity oiler;
	public SpriteRenderer hole;
	public SpriteRenderer dent;
	public SpriteRenderer oil;
	private int hits;
	private Entity stoneEntity;
	private Collider2D stoneCollider;
	void Start () {
		stoneCollider = GetComponent<Collider2D> ();
		stoneEntity = GetComponent<Entity> ();
		stoneEntity.IsDestroy = false;
		stoneEntity.minDistanceToUse = 1.5f;
		stoneEntity.onUse.AddAction (OnStoneUse);
	}

	private void OnStoneUse() {
		hits++;
		// The collider stays off during the swing and is re-enabled only while hits is below 2, so
		// a third use cannot happen.
		stoneCollider.enabled = false;

		// The stone moves to (0.8, -0.32) in 0.2 seconds, then to x 1.11 in 0.3 seconds, where the
		// hit sound plays.
		this.transform.DOMove (new Vector3(0.8f, -0.32f, -0.02f), 0.2f).OnComplete(() => {
			this.transform.DOMoveX(1.11f, 0.3f).OnComplete(() => {
				AudioManager.Instance.PlaySound("MetalHit", 1f);
				if (hits == 1) {
					dent.enabled = true;
				}
				else {
					dent.enabled = false;
					hole.enabled = true;
					oil.enabled = true;
					oiler.objects.Add(oil.transform);
				}
				this.transform.DOMove (stoneEntity.startPosition, 0.5f).OnComplete (() => {
					if (hits < 2) {
						stoneCollider.enabled = true;
					}
				});
			});
		});
	}
}
