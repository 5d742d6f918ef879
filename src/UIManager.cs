using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one page at a time (main menu, level select, the level's HUD) and keeps the open windows
/// on a stack, found by their GameObject names.
/// </summary>
public class UIManager : MonoBehaviour
{
	public enum Page { MainMenu, Levels, Game }

	public static UIManager Instance;

	public UIPage[] pages;
	public UIWindow[] windows;
	public UILevelsController levelsController;
	public string moreGamesUrl;
	public Page currentPage;

	List<UIWindow> openWindows = new List<UIWindow>();

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		for (int i = 0; i < windows.Length; i++)
		{
			windows[i].Initialize();
		}
	}

	public void OpenPage(Page page)
	{
		currentPage = page;
		for (int i = 0; i < pages.Length; i++)
		{
			pages[i].gameObject.SetActive(pages[i].page == page);
		}
		if (page == Page.Levels) levelsController.UpdateLevelButtons();
	}

	/// <summary>
	/// Android Back: closes the top window, or else goes to the current page's previous page.
	/// </summary>
	public void Back()
	{
		if (openWindows.Count > 0)
		{
			CloseWindow();
			return;
		}
		for (int i = 0; i < pages.Length; i++)
		{
			if (pages[i].page == currentPage && pages[i].previousPage != null)
			{
				if (currentPage == Page.Game) GameManager.Instance.BackToMenu();
				else OpenPage(pages[i].previousPage.page);
				return;
			}
		}
	}

	public void ShowWindow(string name)
	{
		for (int i = 0; i < windows.Length; i++)
		{
			if (windows[i].gameObject.name == name)
			{
				if (!openWindows.Contains(windows[i]))
				{
					openWindows.Add(windows[i]);
					windows[i].Show(null);
				}
				return;
			}
		}
		Debug.LogWarning("UIManager: no window " + name);
	}

	public void CloseWindow()
	{
		if (openWindows.Count == 0) return;
		UIWindow window = openWindows[openWindows.Count - 1];
		openWindows.RemoveAt(openWindows.Count - 1);
		window.Hide(null);
	}

	public void CloseAllWindows()
	{
		while (openWindows.Count > 0) CloseWindow();
	}

	public UIWindow TopWindow()
	{
		return openWindows.Count > 0 ? openWindows[openWindows.Count - 1] : null;
	}

	public void OpenMoreGamesPage()
	{
		Application.OpenURL(moreGamesUrl);
	}
}
