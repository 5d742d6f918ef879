using UnityEngine;

/// <summary>
/// The mascot's window: a message (the tutorial levels' greeting) or a rate-the-game prompt. Closing
/// it raises onClose, which the tutorial levels use to show their hint.
/// </summary>
public class UICharacterWindow : UIWindow
{
	public static UICharacterWindow Instance;

	public EngineEvent onClose = new EngineEvent();
	// Indexed by UICharacterWindows: the panel shown for each kind.
	public GameObject[] panels;

	public override void Initialize()
	{
		// Set here, not in Awake: the window starts hidden, so its Awake waits for the first Open.
		Instance = this;
	}

	public void Open(UICharacterWindows kind)
	{
		for (int i = 0; i < panels.Length; i++)
		{
			panels[i].SetActive(i == (int)kind);
		}
		UIManager.Instance.ShowWindow(gameObject.name);
	}

	public void Close()
	{
		AudioManager.Instance.PlaySound("MenuClick");
		UIManager.Instance.CloseWindow();
		onClose.Execute();
	}
}
