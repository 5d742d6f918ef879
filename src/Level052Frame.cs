using UnityEngine;
using DG.Tweening;

/// <summary>
/// One film frame. Index is its correct slot and position is its current slot.
/// </summary>
public class Level052Frame : TapBehaviour {

	public Level052Film film;
	public int index;
	public int position;

	Collider2D frameCollider;
	SpriteRenderer frameSprite;

	public override void OnTap(Vector2 tapPosition) {
		if(!film.isMoving)
        {
			film.FrameClick(index);
			AudioManager.Instance.PlaySound("Tap", 1f);
		}
	}

	/// <summary>
	/// A highlighted frame stops taking taps, so it cannot be picked twice within one swap.
	/// </summary>
	public void HighLight()
    {
		frameCollider.enabled = false;
		frameSprite.color = new Color(1, 1, 1, 1);
	}

	public void Fade()
    {
		frameSprite.color = new Color(0.5f, 0.5f, 0.5f, 1);
		frameCollider.enabled = true;
	}

	public void Move(Vector3 pos)
    {
		Vector3 current = transform.position;
		// The frame is pulled 0.02 toward the camera so it draws above the frame it passes.
		transform.position= new Vector3(current.x, current.y, current.z - 0.02f);
		transform.DOMove(pos, 0.3f)
			.OnComplete(() => {
				Fade();
				// Victory is checked only when this frame has landed in its own slot, and only by the
				// second frame of the swap to land, so it runs once.
				if (position == index && !film.isMoving)
					film.CheckVictory();
				film.isMoving = false;
			});
	}

	void Start () {
		frameCollider = GetComponent<Collider2D>();
		frameSprite = GetComponent<SpriteRenderer>();
	}
}
