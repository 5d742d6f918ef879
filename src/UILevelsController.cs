/*
 * Builds one level button per level under levelsWrapper from the LevelButton resource, numbering
 * them from 1, and later refreshes their state on request.
 */
using UnityEngine;

public class UILevelsController : MonoBehaviour 
{
	public Transform levelsWrapper;
	UILevelButton[] buttons;
	bool isInstantiated;

	// Use this for initialization
	void Start () 
	{
		InstantiateButtons();
	}
	
	void InstantiateButtons()
	{
		Object buttonPrefab = Resources.Load("LevelButton");
		int maxLevel = GameManager.Instance.maxLevels;	

		buttons = new UILevelButton[maxLevel];

		for (int i = 0; i < maxLevel; i++) 
		{
			GameObject buttonInstance = Instantiate(buttonPrefab, Vector3.zero, Quaternion.identity) as GameObject; 
			buttonInstance.transform.SetParent(levelsWrapper, false);

			UILevelButton levelButton = buttonInstance.GetComponent<UILevelButton>();

			buttons[i] = levelButton;
			// IDs are 1-based: index 0 gets level 1.
			levelButton.SetLevelID(i + 1);
		}

		isInstantiated = true;
	}

	public void UpdateLevelButtons()
	{
		// Skips refreshes requested before Start has built the buttons, when the array is still
		// null.
		if (isInstantiated)
		{
			for (int i = 1; i <= buttons.Length; i++) 
			{
				buttons[i - 1].UpdateButtonState();
			}
		}
	}
}
