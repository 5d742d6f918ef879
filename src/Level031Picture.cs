/*
 * Once the picture entity has been used, this object fades in and becomes tappable. A tap then
 * shows the board. The picture's shadow is hidden while it is dragged and comes back when it
 * resets.
 */
using UnityEngine;
using DG.Tweening;

public class Level031Picture : TapBehaviour
{
	public GameObject picture;
	public GameObject board;
	public SpriteRenderer shadow;

	void Start()
	{
		var e = picture.GetComponent<Entity>();
		e.onUse.AddAction(OnPictureUse);
		e.onBeginDrag.AddAction(() =>
		{
			shadow.enabled = false;
		});
		e.onReset.AddAction(() =>
		{
			shadow.enabled = true;
		});
	}

	void OnPictureUse()
	{
		// The collider is enabled only after the fade completes, so the object cannot be tapped
		// while it is still appearing.
		GetComponent<SpriteRenderer>().DOFade(1f, 0.3f).OnComplete(() =>
		{ GetComponent<Collider2D>().enabled = true; });
		AudioManager.Instance.PlaySound("Magic");
	}

	public override void OnTap(Vector2 tapPosition)
	{
		board.SetActive(true);
		AudioManager.Instance.PlaySound("Magic");
		Deactivate();
	}

	private void Deactivate()
	{
		GetComponent<Collider2D>().enabled = false;
		this.enabled = false;
	}

}
