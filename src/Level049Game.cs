/*
 * Toggles between an open and a closed view on each tap, with a tap sound either way.
 */
using UnityEngine;

public class Level049Game : TapBehaviour {

	public GameObject close;
	public GameObject open;

	bool isOpen = false;

	public override void OnTap(Vector2 tapPosition) {
		if(isOpen)
        {
			open.SetActive(false);
			close.SetActive(true);
			AudioManager.Instance.PlaySound("Tap", 1f);
		}
		else
        {
			open.SetActive(true);
			close.SetActive(false);
			AudioManager.Instance.PlaySound("Tap", 1f);
		}
		isOpen = !isOpen;
	}
	
	/// <summary>
	/// Hides both views and turns this component off; the tile puzzle calls this when it is solved.
	/// </summary>
	public void Deactivate()
    {
		open.SetActive(false);
		close.SetActive(false);
		this.enabled = false;
	}
}
