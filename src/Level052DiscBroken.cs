/*
 * Shows or hides the board on alternate taps, with a tap sound each time.
 */
using UnityEngine;

public class Level052DiscBroken : TapBehaviour {

	public GameObject board;

	bool isOpen = false;

	public override void OnTap(Vector2 tapPosition) {
		if(isOpen)
        {
			board.SetActive(false);
		}
        else
        {
			board.SetActive(true);
		}
		AudioManager.Instance.PlaySound("Tap", 1f);
		isOpen = !isOpen;
	}
}
