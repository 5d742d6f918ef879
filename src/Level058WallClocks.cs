/*
 * A tap opens the clock board. Deactivate is called on victory and turns off the collider, so the
 * board can no longer be opened.
 */
using UnityEngine;

public class Level058WallClocks : TapBehaviour
{

	public GameObject board;

	private Collider2D clocksCollider;

	public override void OnTap(Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound("Tap");
		board.SetActive(true);
	}

	public void Deactivate()
	{
		clocksCollider.enabled = false;
		enabled = false;
	}

	private void Start()
	{
		clocksCollider = GetComponent<Collider2D>();
	}
}
