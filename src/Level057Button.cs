/*
 * A tap opens the letter board and turns off the button's collider. The board's controller turns
 * the collider back on when the board is closed, and it hides the button once the puzzle is
 * solved.
 */
using DG.Tweening;
using UnityEngine;

public class Level057Button : TapBehaviour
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
		board.SetActive(true);
		btnCollider.enabled = false;
	}

	public void ActivateCollider()
	{
		btnCollider.enabled = true;
	}

	public void Deactivate()
	{
		gameObject.SetActive(false);
		enabled = false;
	}
}
