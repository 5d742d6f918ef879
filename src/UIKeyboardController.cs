/*
 * Sends keypad presses to whichever lock last called ShowKeyboard. Each key adds its value to the
 * typed string, and once that string is as long as the lock's password it is compared and cleared,
 * unlocking the owner on a match or playing Error otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The on-screen code keypad that a Keyboard lock opens.
/// </summary>
public class UIKeyboardController : MonoBehaviour
{
	public static UIKeyboardController Instance;

	public GameObject keyboard;
	public UIKeyboardButton[] keys;

	Keyboard owner;
	string input = "";

	void Awake()
	{
		Instance = this;
		for (int i = 0; i < keys.Length; i++)
		{
			// Copied into a variable declared inside the loop so that each listener keeps its own
			// key rather than sharing the loop index.
			UIKeyboardButton key = keys[i];
			key.GetComponent<Button>().onClick.AddListener(() => OnKeyClick(key));
		}
		keyboard.SetActive(false);
	}

	public void ShowKeyboard(Keyboard owner)
	{
		this.owner = owner;
		input = "";
		keyboard.SetActive(true);
	}

	public void HideKeyboard()
	{
		owner = null;
		input = "";
		keyboard.SetActive(false);
	}

	void OnKeyClick(UIKeyboardButton key)
	{
		// The owner is gone once its level is left.
		if (owner == null) return;

		key.PlayClickAnimation();
		owner.onClick.Execute();
		input += key.value;
		if (input.Length < owner.password.Length) return;

		bool isCorrect = input == owner.password;
		input = "";
		if (isCorrect) owner.OnCorrectPassword();
		else AudioManager.Instance.PlaySound("Error");
	}
}
