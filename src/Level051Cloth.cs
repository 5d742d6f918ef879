/*
 * A tap removes the cloth and enables the frame's collider, so the frame can then be tapped.
 */
using UnityEngine;

public class Level051Cloth : TapBehaviour {

	public Collider2D frame;

	public override void OnTap(Vector2 tapPosition) {
		AudioManager.Instance.PlaySound("Magic", 1f);
		frame.enabled = true;
		this.gameObject.SetActive(false);
		this.enabled = false;
	}
}
