using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using SmartLocalization.Editor;

/// <summary>
/// The game's main scene, built in code as Unity's scene file would hold it: the managers, the
/// main menu, the level select (with the "LevelButton" prefab as a resource), the level's HUD, the
/// pause, more-games and character windows, the code keypad and the tutorial hand.
/// Buttons are found by Player.Click(name): PlayButton, MenuButton, MoreGamesButton, SoundButton,
/// LevelsButton, RateButton, MarketButton, BackButton, Level1..Level100, PauseButton, Menu, Restart,
/// Mute, MoreGames, Resume, OpenMarket, CloseMoreGames, CharacterClose, RateNow, Key0..Key9,
/// KeyboardClose.
/// </summary>
public static class MainScene
{
	public const string MoreGamesUrl = "market://search?q=escape room";

	// Every sound the game plays; blank placeholder clips of these names.
	const string Sounds = "Access,AxeHit,Beep,Beep 1,Bottles,BreakWood,Charge 1,Cleaning,Combine,Cork,CottonRip," +
		"CrackBone,CreakMetal,CreakRustyMetal,CutChain,DragWood,DragWoodLooped,Drop,Error,Explosion,Extenguisher," +
		"FilmCamera,Fire,FiringWood,GlassBreak,HitWood,IceBreak,Iron,Knife,Lever_2,Magic,MenuClick,MetalHit,Paper," +
		"PaperShort,PlaceItem,PlaceStone,PlasmaCutting,Pull,Rope,Scissors,Shotgun,SlashCut,Steam,SteamBurst,Tap," +
		"TypewriterBell,Unlock,Unlock_2,Valve,Water,Water2,WaterClick,WindShort,WoodDrop";

	public static void Build()
	{
		// Built switched off and wired first, then switched on, so every Awake sees its fields set
		// (as when Unity loads a scene).
		GameObject managers = Root("Managers");
		GameObject canvas = Root("Canvas");
		GameObject tutorialRoot = Root("Tutorial");
		canvas.AddComponent<Canvas>();

		AudioManager audio = Node("AudioManager", managers).AddComponent<AudioManager>();
		audio.source = audio.gameObject.AddComponent<AudioSource>();
		audio.source.playOnAwake = false;
		string[] names = Sounds.Split(',');
		audio.sounds = new AudioClip[names.Length];
		for (int i = 0; i < names.Length; i++) audio.sounds[i] = AudioClip.Create(names[i], 4410, 1, 44100, false);

		Node("GameManager", managers).AddComponent<GameManager>();
		UIManager ui = Node("UIManager", managers).AddComponent<UIManager>();
		ui.moreGamesUrl = MoreGamesUrl;

		// Main menu: Play, and the round button fanning out four buttons plus the more-games button.
		UIPage menuPage = Page("MainMenuPage", canvas, UIManager.Page.MainMenu, null);
		Btn("PlayButton", menuPage.gameObject, "MENU_PLAY", () => UIManager.Instance.OpenPage(UIManager.Page.Levels), true);
		Image hover = Node("BackHover", menuPage.gameObject).AddComponent<Image>();
		hover.color = new Color(0f, 0f, 0f, 0f);
		hover.gameObject.SetActive(false);
		Button round = Btn("MenuButton", menuPage.gameObject, null, null, false);
		round.transform.localPosition = new Vector3(-190, -290, 0);
		UIMainMenuButton menu = round.gameObject.AddComponent<UIMainMenuButton>();
		round.onClick.AddListener(menu.MenuButtons);
		menu.mainButton = (RectTransform)round.transform;
		menu.backHover = hover;
		Button more = Btn("MoreGamesButton", menuPage.gameObject, "MENU_MORE_GAMES", menu.OpenMoreGamesWindow, false);
		more.transform.localPosition = new Vector3(0, -430, 0);
		more.gameObject.SetActive(false);
		menu.moreGameButton = (RectTransform)more.transform;
		GameObject wrapper = Node("MenuButtons", menuPage.gameObject);
		wrapper.transform.localPosition = new Vector3(0, -45, 0);
		wrapper.SetActive(false);
		menu.buttonsWrapper = (RectTransform)wrapper.transform;
		menu.buttons = new RectTransform[] {
			(RectTransform)Btn("SoundButton", wrapper, null, () => AudioManager.Instance.ToggleMute(), true).transform,
			(RectTransform)Btn("LevelsButton", wrapper, "MENU_LEVELS", () => UIManager.Instance.OpenPage(UIManager.Page.Levels), true).transform,
			(RectTransform)Btn("RateButton", wrapper, null, () => UICharacterWindow.Instance.Open(UICharacterWindows.rateWindow), true).transform,
			(RectTransform)Btn("MarketButton", wrapper, null, () => UIManager.Instance.OpenMoreGamesPage(), true).transform,
		};

		// Level select: one LevelButton clone per level under LevelsGrid.
		UIPage levelsPage = Page("LevelsPage", canvas, UIManager.Page.Levels, menuPage);
		Label("LevelsTitle", levelsPage.gameObject, "MENU_LEVELS");
		UILevelsController levels = levelsPage.gameObject.AddComponent<UILevelsController>();
		levels.levelsWrapper = Node("LevelsGrid", levelsPage.gameObject).transform;
		Btn("BackButton", levelsPage.gameObject, null, () => UIManager.Instance.Back(), true);
		ui.levelsController = levels;

		UIPage gamePage = Page("GamePage", canvas, UIManager.Page.Game, levelsPage);
		Btn("PauseButton", gamePage.gameObject, null, () => UIManager.Instance.ShowWindow("PauseWindow"), true);
		levelsPage.gameObject.SetActive(false);
		gamePage.gameObject.SetActive(false);
		ui.pages = new UIPage[] { menuPage, levelsPage, gamePage };

		// Windows, found by UIManager.ShowWindow through these names.
		UIPauseWindow pause = Window<UIPauseWindow>("PauseWindow", canvas, "PAUSE_TITLE");
		Btn("Menu", pause.gameObject, "PAUSE_MENU", pause.OnMenuClick, false);
		Btn("Restart", pause.gameObject, "PAUSE_RESTART", pause.OnRestartClick, false);
		Button mute = Btn("Mute", pause.gameObject, "PAUSE_MUTE", pause.OnMuteClick, false);
		pause.muteIcon = Node("MuteIcon", mute.gameObject).AddComponent<Image>();
		pause.muteIcon.transform.localPosition = new Vector3(-20, 0, 0);
		Btn("MoreGames", pause.gameObject, "MENU_MORE_GAMES", pause.OpenMoreGamesWindow, false);
		Btn("Resume", pause.gameObject, null, () => UIManager.Instance.CloseWindow(), true);

		UIMoreGamesWindow moreGames = Window<UIMoreGamesWindow>("MoreGameWindow", canvas, "MORE_GAMES_TITLE");
		Btn("OpenMarket", moreGames.gameObject, "MORE_GAMES_OPEN", moreGames.OpenMarket, false);
		Btn("CloseMoreGames", moreGames.gameObject, null, moreGames.BackToMenu, true);

		UICharacterWindow character = Window<UICharacterWindow>("CharacterWindow", canvas, null);
		GameObject message = Node("MessagePanel", character.gameObject);
		Label("Message", message, "CHARACTER_HELLO");
		GameObject rate = Node("RatePanel", character.gameObject);
		Btn("RateNow", rate, null, () => { UIManager.Instance.OpenMoreGamesPage(); character.Close(); }, false);
		character.panels = new GameObject[] { message, rate };
		Btn("CharacterClose", character.gameObject, null, character.Close, false);
		ui.windows = new UIWindow[] { pause, moreGames, character };

		// The code keypad: UIKeyboardController wires its keys itself and starts hidden.
		UIKeyboardController keypad = Node("Keyboard", canvas).AddComponent<UIKeyboardController>();
		keypad.keyboard = Node("KeyboardPanel", keypad.gameObject);
		keypad.keys = new UIKeyboardButton[10];
		for (int i = 0; i < 10; i++)
		{
			Button key = Btn("Key" + i, keypad.keyboard, null, null, false);
			key.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			keypad.keys[i] = key.gameObject.AddComponent<UIKeyboardButton>();
			keypad.keys[i].value = i.ToString();
		}
		Btn("KeyboardClose", keypad.keyboard, null, keypad.HideKeyboard, true);

		// The tutorial hand lives in the world, above the level's sprites.
		TutorialController tutorial = tutorialRoot.AddComponent<TutorialController>();
		SpriteRenderer hand = Node("Hand", tutorialRoot).AddComponent<SpriteRenderer>();
		hand.sortingOrder = 100;
		hand.gameObject.SetActive(false);
		tutorial.hand = hand.transform;

		// The LevelButton prefab: number, lock and completed dot.
		Player.BuildingAssets = true;
		GameObject prefab = new GameObject("LevelButton", typeof(RectTransform));
		prefab.AddComponent<Image>();
		UILevelButton levelButton = prefab.AddComponent<UILevelButton>();
		levelButton.button = prefab.AddComponent<Button>();
		levelButton.number = Node("Number", prefab).AddComponent<Text>();
		levelButton.lockIcon = Node("Lock", prefab);
		levelButton.lockIcon.AddComponent<Image>();
		GameObject dot = Node("Dot", prefab);
		dot.AddComponent<Image>();
		levelButton.completedDot = dot.AddComponent<UIStageDot>();
		levelButton.completedDot.active = NamedSprite("DotActive");
		levelButton.completedDot.inactive = NamedSprite("DotInactive");
		Player.BuildingAssets = false;
		Player.Register("LevelButton", prefab);

		managers.SetActive(true);
		canvas.SetActive(true);
		tutorialRoot.SetActive(true);
		Player.Frame();
	}

	static GameObject Root(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	static GameObject Node(string name, GameObject parent)
	{
		GameObject go = new GameObject(name, typeof(RectTransform));
		go.transform.SetParent(parent.transform, false);
		return go;
	}

	static UIPage Page(string name, GameObject canvas, UIManager.Page id, UIPage previous)
	{
		UIPage page = Node(name, canvas).AddComponent<UIPage>();
		page.page = id;
		page.previousPage = previous;
		return page;
	}

	static T Window<T>(string name, GameObject canvas, string titleKey) where T : UIWindow
	{
		GameObject go = Node(name, canvas);
		go.SetActive(false);
		if (titleKey != null) Label("Title", go, titleKey);
		return go.AddComponent<T>();
	}

	static void Label(string name, GameObject parent, string key)
	{
		Node(name, parent).AddComponent<LocalizedText>().localizedKey = key;
	}

	// A uGUI button; clickFx adds UIButton (click sound and shake) for buttons whose handler has none.
	static Button Btn(string name, GameObject parent, string labelKey, UnityAction onClick, bool clickFx)
	{
		GameObject go = Node(name, parent);
		go.AddComponent<Image>();
		Button button = go.AddComponent<Button>();
		if (onClick != null) button.onClick.AddListener(onClick);
		if (clickFx) go.AddComponent<UIButton>();
		if (labelKey != null) Label("Label", go, labelKey);
		return button;
	}

	static Sprite NamedSprite(string name)
	{
		Sprite sprite = Sprite.Create(null, default(Rect), default(Vector2));
		sprite.name = name;
		return sprite;
	}
}
