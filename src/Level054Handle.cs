/*
 * The first two taps wobble the handle through -3, 3 and back to 0 degrees, with handCollider off
 * until the wobble ends. The third tap moves and turns the handle while fading its sprite. When
 * that move ends it switches on floorHand's collider and sprite and hides the handle.
 */
using DG.Tweening;
using UnityEngine;

public class Level054Handle : TapBehaviour
{

	public SpriteRenderer sprite;
	public GameObject floorHand;
	public Collider2D handCollider;

	private int taps;
	private Collider2D floorHandCollider;
	private SpriteRenderer floorHandSprite;

	public override void OnTap(Vector2 tapPosition)
	{
		taps++;
		handCollider.enabled = false;
		// taps is counted before this test, so only the first and second taps wobble and every
		// later tap takes the break-off branch.
		if (taps < 3)
		{
			AudioManager.Instance.PlaySound("CreakMetal");
			transform.DORotate(new Vector3(0f, 0f, -3f), 0.8f).SetEase(Ease.Linear).OnComplete(() =>
			{
				AudioManager.Instance.PlaySound("CreakMetal");
				transform.DORotate(new Vector3(0f, 0f, 3f), 1f).SetEase(Ease.Linear).OnComplete(() =>
				{
					AudioManager.Instance.PlaySound("CreakMetal");
					transform.DORotate(new Vector3(0f, 0f, 0f), 0.8f).SetEase(Ease.Linear).OnComplete(() =>
					{
						handCollider.enabled = true;
					});
				});
			});
		}
		else
		{
			transform.DOMove(new Vector3(-1.23f, -0.235f, -0.01f), 0.5f).OnComplete(() =>
			{

				AudioManager.Instance.PlaySound("MetalHit");

				floorHandCollider.enabled = true;
				floorHandSprite.enabled = true;
				gameObject.SetActive(false);
				enabled = false;

			});
			transform.DORotate(new Vector3(0f, 0f, 66.6f), 0.5f);
			sprite.DOFade(0, 1.2f);
		}
	}

	/// <summary>
	/// The floor handle's components are cached here so the third tap can enable them.
	/// </summary>
	private void Start()
	{
		floorHandCollider = floorHand.GetComponent<Collider2D>();
		floorHandSprite = floorHand.GetComponent<SpriteRenderer>();
	}
}
