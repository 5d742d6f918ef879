/*
 * Tapping plays a sound, disables this button's collider so it can't be tapped again, and shows
 * the board. ActivateCollider restores tapping, and Deactivate also hides the object.
 */
using UnityEngine;
using DG.Tweening;

public class Level099Button : TapBehaviour
{
	public GameObject board;

	private Collider2D btnCollider;

	private void Start()
	{
		btnCollider = GetComponent<Collider2D>();
	}

    public override void OnTap(Vector2 tapPosition)
    {
		AudioManager.Instance.PlaySound("Tap");
		btnCollider.enabled = false;
		board.SetActive(true);
    }

	public void ActivateCollider()
	{
		btnCollider.enabled = true;
	}

	public void Deactivate()
	{
		btnCollider.enabled = false;
		this.gameObject.SetActive(false);
		this.enabled = false;
	}
}
