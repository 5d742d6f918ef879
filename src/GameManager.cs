using UnityEngine;

/// <summary>
/// Opens, restarts and leaves levels (each a prefab registered as resource "Levels/LevelNNN") and
/// keeps the progress: PlayerPrefs "CompletedLevels" holds the highest completed level id.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance;

	// Levels 1..TutorialLevels greet the player with the character window; closing it starts the hint.
	const int TutorialLevels = 3;

	public int maxLevels = 100;
	public int currentLevel;

	GameObject level;

	void Awake()
	{
		Instance = this;
	}

	public static int CompletedLevels()
	{
		return PlayerPrefs.GetInt("CompletedLevels");
	}

	public static bool IsLevelCompleted(int id)
	{
		return id <= CompletedLevels();
	}

	public static bool IsLevelOpen(int id)
	{
		return id <= CompletedLevels() + 1;
	}

	public void OpenLevel(int id)
	{
		GameObject prefab = Resources.Load<GameObject>("Levels/Level" + id.ToString("000"));
		if (prefab == null)
		{
			Debug.LogWarning("GameManager: no level " + id);
			return;
		}

		CloseLevel();

		currentLevel = id;
		level = Instantiate(prefab);
		level.name = prefab.name;
		UIManager.Instance.OpenPage(UIManager.Page.Game);

		if (id <= TutorialLevels)
		{
			UICharacterWindow.Instance.Open(UICharacterWindows.messageWindow);
		}
	}

	public void RestartLevel()
	{
		if (currentLevel > 0) OpenLevel(currentLevel);
	}

	/// <summary>
	/// Leaves the level for the level select; harmless when no level is open (the main menu's
	/// more-games window calls it too).
	/// </summary>
	public void BackToMenu()
	{
		if (level == null) return;
		CloseLevel();
		currentLevel = 0;
		UIManager.Instance.OpenPage(UIManager.Page.Levels);
	}

	/// <summary>
	/// Called by the level's LocationController: records the progress, which opens the next level in
	/// the level select (its buttons are refreshed whenever UIManager opens that page).
	/// </summary>
	public void LevelCompleted(int id)
	{
		if (id > CompletedLevels())
		{
			PlayerPrefs.SetInt("CompletedLevels", id);
			PlayerPrefs.Save();
		}
	}

	void CloseLevel()
	{
		TutorialController.Instance.Reset();
		UIKeyboardController.Instance.HideKeyboard();
		UIManager.Instance.CloseAllWindows();
		// The level's hint subscriptions die with it (else closing the rate window on the menu would
		// show its hint); the next level subscribes in its Start.
		UICharacterWindow.Instance.onClose.ClearActions();
		if (level != null)
		{
			// Inactive at once, so nothing of the old level takes input or completes before it is gone.
			level.SetActive(false);
			Destroy(level);
			level = null;
		}
	}
}
