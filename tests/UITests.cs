/*
 * Drives the game through its menus. One test runs Program.Main over redirected console input and
 * output. The others build a one-lock level, open the level select and click objects by name. A
 * static log collects each line Player.Output raises, and tests clear it before the part they
 * check, so output from earlier steps cannot decide an assertion.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>The start, the level select, the pause, menu and more-games windows, localized texts.</summary>
public class UITests
{
	static List<string> log = new List<string>();

	/// <summary>
	/// The static constructor runs once, so the log is subscribed a single time for all tests.
	/// </summary>
	static UITests() { Player.Output += log.Add; }

	static UILevelButton Button(int id) => GameObject.Find("Level" + id).GetComponent<UILevelButton>();

	// A level whose lock, opened with 7, completes it.
	static void LockLevel(int id)
	{
		// The level holds one Keyboard at the origin whose password is the single key 7.
		var c = Level(id);
		var k = Go<Keyboard>("Lock", 0, 0, 1);
		k.password = "7"; k.controller = c;
		// The prefab is registered here instead of through Open, so the level select is left open
		// and each test chooses the level itself.
		Player.BuildingAssets = false;
		Player.Register("Levels/" + Root.name, Root);
		log.Clear();
		Player.Click("PlayButton");
		Player.Frame();
	}

	[Fact]
	public void Start_PlaysLevel001FromTypedCommands()
	{
		Player.Reset();
		var output = new StringWriter();
		TextWriter stdout = System.Console.Out;
		// The scripted session opens level 1, closes the character window, taps, pauses, returns
		// through the menus, rates and quits.
		System.Console.SetIn(new StringReader("click PlayButton\nlevel 1\nclick CharacterClose\ntap 0 0\nwait 2\nclick PauseButton\nclick Menu\nclick BackButton\nclick MenuButton\nwait 1\nclick RateButton\nclick CharacterClose\nquit\n"));
		System.Console.SetOut(output);
		// The finally block puts the real stdout back even if Main throws.
		try { Program.Main(); } finally { System.Console.SetOut(stdout); }
		// Splitting on the hint text and dropping the first piece leaves one piece per occurrence,
		// so Assert.Single requires exactly one hint.
		Assert.Single(output.ToString().Split("tutorial: tap hint").Skip(1));
		Assert.Contains("sound: Scissors", output.ToString());
		Assert.Contains("progress: 1 of 100 levels completed", output.ToString());
	}

	[Fact]
	public void LevelSelect_OpensOpenLevelsAndRecordsCompletion()
	{
		LockLevel(2);
		Assert.Equal(100, GameObject.Find("LevelsGrid").transform.childCount);
		Assert.Equal(UILevelButton.State.Completed, Button(1).state);
		Assert.Equal(UILevelButton.State.Open, Button(2).state);
		Assert.Equal(UILevelButton.State.Locked, Button(3).state);
		// Level3 is locked, so clicking it must leave currentLevel at 0.
		Player.Click("Level3");
		Assert.Equal(0, GameManager.Instance.currentLevel);
		Player.Click("Level2");
		Player.Frame();
		Tap(0, 0);
		Player.Click("Key7");
		Assert.True(Done);
		Player.Click("PauseButton");
		Player.Click("Menu");
		Assert.Equal(UIManager.Page.Levels, UIManager.Instance.currentPage);
		Assert.Equal(UILevelButton.State.Completed, Button(2).state);
		Assert.Equal(UILevelButton.State.Open, Button(3).state);
	}

	[Fact]
	public void Pause_RestartsFromThePrefabMutesAndOpensTheStore()
	{
		LockLevel(5);
		Player.Click("Level5");
		Player.Frame();
		var first = GameObject.Find("Lock");
		Tap(0, 0);
		Player.Click("PauseButton");
		Player.Click("Restart");
		Player.Frame();
		Assert.False(UIKeyboardController.Instance.keyboard.activeSelf);
		// Unity's overloaded == reports a destroyed object as null, so this checks that the
		// restart removed the first lock and built a new one.
		Assert.True(first == null);
		Assert.NotNull(GameObject.Find("Lock"));
		Player.Click("PauseButton");
		log.Clear();
		Player.Click("Mute");
		Tap(0, 0);
		Player.Click("Key1");
		Assert.DoesNotContain(log, l => l.StartsWith("sound"));
		// The MuteIcon sits at x 23 while muted and at -20 one second after unmuting.
		Assert.Equal(23f, GameObject.Find("MuteIcon").transform.localPosition.x, 2);
		Player.Click("Mute");
		Player.Wait(1);
		Assert.Equal(-20f, GameObject.Find("MuteIcon").transform.localPosition.x, 2);
		Assert.Contains("sound: MenuClick", log);
		Player.Click("MoreGames");
		Assert.Contains("url: " + MainScene.MoreGamesUrl, log);
	}

	[Fact]
	public void MainMenu_FansOutFoldsBackAndOpensMoreGames()
	{
		LockLevel(1);
		Player.Click("BackButton");
		Player.Click("MenuButton");
		Player.Wait(2);
		var wrapper = GameObject.Find("MenuButtons").transform;
		// After two seconds the first menu button should be about 110 units from the wrapper's
		// origin.
		Assert.Equal(110f, Vector2.Distance(Vector2.zero, wrapper.GetChild(0).localPosition), 1);
		Player.Click("MoreGamesButton");
		Assert.Equal("MoreGameWindow", UIManager.Instance.TopWindow().name);
		Player.Click("OpenMarket");
		Assert.Null(UIManager.Instance.TopWindow());
		Assert.Contains("url: " + MainScene.MoreGamesUrl, log);
		Assert.Equal(UIManager.Page.MainMenu, UIManager.Instance.currentPage);
		Player.Click("MenuButton");
		Player.Wait(2);
		Assert.False(wrapper.gameObject.activeSelf);
	}

	[Fact]
	public void LocalizedText_ShowsTheCurrentLanguage()
	{
		LockLevel(1);
		Player.Frame();
		Assert.Equal("Levels", GameObject.Find("LevelsTitle").GetComponent<Text>().text);
	}
}
