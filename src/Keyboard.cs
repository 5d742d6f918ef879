using UnityEngine;

/// <summary>
/// A code lock: tapping it opens the keypad. The right password hides the keypad and completes
/// the level; the locks add their own effects before calling this base.
/// </summary>
public class Keyboard : TapBehaviour
{
	public string password;
	public LocationController controller;
	// Fired on every key press.
	public EngineEvent onClick = new EngineEvent();

	public override void OnTap(Vector2 tapPosition)
	{
		UIKeyboardController.Instance.ShowKeyboard(this);
	}

	public virtual void OnCorrectPassword()
	{
		UIKeyboardController.Instance.HideKeyboard();
		controller.CompleteLevel(true);
	}
}
