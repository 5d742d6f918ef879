/*
 * Tapping the truck opens the board and lays out its inventory.
 */
using UnityEngine;

public class Level073Truck : TapBehaviour {
	public Level073Board board;
	public override void OnTap (Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound ("Tap", 1f);
		board.gameObject.SetActive (true);
		board.drawInventory ();
	}
}
