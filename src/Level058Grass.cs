/*
 * A tap hides the grass by turning off its sprite and collider and plays a sound, and nothing here
 * turns them back on.
 */
using UnityEngine;

public class Level058Grass : TapBehaviour
{

	private Collider2D grassCollider;
	private SpriteRenderer sprite;
	public override void OnTap(Vector2 tapPosition)
	{
		grassCollider.enabled = false;
		sprite.enabled = false;
		AudioManager.Instance.PlaySound("Magic");
	}

	private void Start()
	{
		grassCollider = GetComponent<Collider2D>();
		sprite = GetComponent<SpriteRenderer>();
	}
}
