/*
 * Slides the box down when tapped, freeing a key: once the 0.7 second move ends, the key's return
 * point becomes the key's world position at that moment and its collider switches on.
 */
using UnityEngine;
using DG.Tweening;

public class Level049Box : TapBehaviour {

	public GameObject key;

	Entity keyEntity;
	Collider2D keyCollider;
	Collider2D boxCollider;

	public override void OnTap(Vector2 tapPosition) {
		boxCollider.enabled = false;
		transform.DOMove(new Vector3(0, -1.65f, -0.025f), 0.7f)
			.OnComplete(() => {
				keyEntity.IsGlobalCoordinatsStartPos = true;
				keyEntity.startPosition = key.GetComponent<Transform>().position;
				keyCollider.enabled = true;
			});
		AudioManager.Instance.PlaySound("DragWoodLooped", 1f);
		this.enabled = false;
	}

	/// <summary>
	/// Called by the tile puzzle once every tile is cleared; puts the box at its raised spot and
	/// makes it tappable.
	/// </summary>
	public void Activate()
    {
		transform.position = new Vector3(0, -1.4f, -0.025f);
		boxCollider.enabled = true;
	}

	void Start () {
		boxCollider  = GetComponent<Collider2D>();
		keyCollider  = key.GetComponent<Collider2D>();
		keyEntity = key.GetComponent<Entity>();
	}

}
