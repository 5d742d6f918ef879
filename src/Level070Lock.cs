/*
 * Toggles a lock on each tap. Opening shows the open object and disables the closed collider, and
 * closing reverses both.
 */
using UnityEngine;

public class Level070Lock : TapBehaviour {
	public Collider2D open;
	public Collider2D close;
	private bool isOpen;
	public override void OnTap (Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound ("Tap", 1f);
		if (isOpen) {
			open.gameObject.SetActive (false);
			close.enabled = true;
		} else {
			open.gameObject.SetActive (true);
			close.enabled = false;
		}
		isOpen = !isOpen;
	}
}
