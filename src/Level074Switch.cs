/*
 * Tapping the switch flips the arm sprite, plays an unlock sound, and fades in the opened door.
 * The level completes when the 0.5 second fade ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level074Switch : TapBehaviour {
	public SpriteRenderer arm;
	public SpriteRenderer openedDoor;
	public LocationController controller;
	private Collider2D switchCollider;
	void Start () {
		switchCollider = GetComponent<Collider2D> ();	
	}

	public override void OnTap (Vector2 tapPosition)
	{
		// The collider is disabled first, so CompleteLevel is reached only once.
		switchCollider.enabled = false;
		AudioManager.Instance.PlaySound ("Unlock", 1f);
		arm.flipY = false;
		openedDoor.DOFade (1, 0.5f).OnComplete (() => {
			controller.CompleteLevel(true);
		});
	}
}
