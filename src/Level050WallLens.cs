/*
 * Takes the lens off the wall: a tap fades the wall copy and slides it to the lens's rest spot,
 * where the draggable lens then gets its sprite and collider turned on and the wall copy is
 * deactivated.
 */
using UnityEngine;
using DG.Tweening;

public class Level050WallLens : TapBehaviour {

	public GameObject lens;

	Collider2D lensCollider;
	Collider2D wallLensCollider;
	SpriteRenderer lensSprite;
	SpriteRenderer wallLensSprite;

	public override void OnTap(Vector2 tapPosition) {
		wallLensCollider.enabled = false;
		wallLensSprite.DOFade(0, 0.8f);
		transform.DOMove(new Vector3(-1.67f, -1.62f, -0.025f), 0.6f)
			.OnComplete(() => {
				lensCollider.enabled = true;
				lensSprite.enabled = true;
				this.gameObject.SetActive(false);
			});
		AudioManager.Instance.PlaySound("Magic", 1f);
		this.enabled = false;
	}

	void Start () {
		lensCollider = lens.GetComponent<Collider2D>();
		wallLensCollider = GetComponent<Collider2D>();
		lensSprite = lens.GetComponent<SpriteRenderer>();
		wallLensSprite = GetComponent<SpriteRenderer>();
	}
}
