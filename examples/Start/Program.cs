/*
 * Drives the game from standard input. Each line is split on spaces and handed to Run, which turns
 * it into Player calls. Report then prints only what differs from the last values it saw: page,
 * window, menu fan, level, progress, keypad and tutorial hand. The scene is built and level 001
 * registered before the menu button is looked up, because Report reads that button every time.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: Unity's part and no more. Builds the main scene, registers level 001, then reads
/// commands (one a line) and prints what the game does.
/// </summary>
public static class Program
{
	const string Help = "commands: tap x y | drag x1 y1 x2 y2 | click Name | type 1234 | level N | tilt x y z | shake | wait seconds | quit";

	static string page, window, tutorial, menuFan;
	static int level, progress;
	static bool keypad;
	static UIMainMenuButton menu;

	public static void Main()
	{
		Player.Output += line => Console.WriteLine("  " + line);
		MainScene.Build();
		Player.Register("Levels/Level001", BuildLevel001());
		// FindObjectOfType finds only active objects, so this runs after Build has switched the
		// canvas on.
		menu = UnityEngine.Object.FindObjectOfType<UIMainMenuButton>();
		Console.WriteLine(Help);
		// The full first report gives later reports a baseline, so they can print only the
		// changes.
		Report(true);

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Removing empty entries lets "tap  1  2" parse. A blank line is skipped with no echo
			// and no report.
			string[] a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (a.Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			try
			{
				if (a[0] == "quit") break;
				if (!Run(a)) Console.WriteLine(Help);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				// A missing argument ("tap 1") throws IndexOutOfRangeException and a bad number
				// throws FormatException; both print the help, and the report still follows.
				Console.WriteLine(Help);
			}
			Report(false);
		}
	}

	/// <summary>
	/// Returns false only for an unknown command word. Every known command except "wait" is
	/// followed by a half-second wait.
	/// </summary>
	static bool Run(string[] a)
	{
		switch (a[0])
		{
			case "tap": Player.Tap(new Vector2(F(a[1]), F(a[2]))); break;
			case "drag": Player.Drag(new Vector2(F(a[1]), F(a[2])), new Vector2(F(a[3]), F(a[4]))); break;
			case "click": Click(a[1]); break;
			// int.Parse drops leading zeros, so "level 007" clicks Level7, matching the button
			// names.
			case "level": Click("Level" + int.Parse(a[1])); break;
			case "type":
				// Running one frame after each key lets the keypad handle a press before the next
				// one. A non-digit such as "x" asks for Keyx, which Click reports as missing.
				foreach (char c in a[1]) { Click("Key" + c); Player.Frame(); }
				break;
			case "tilt": Player.acceleration = new Vector3(F(a[1]), F(a[2]), F(a[3])); break;
			case "shake":
				// i = 0 gives x = 2.5 and i = 1 gives -2.5, so this is six swings each way at one
				// frame each. Afterwards the acceleration stays at (0, 0, -1), not at the last
				// swing.
				for (int i = 0; i < 12; i++)
				{
					Player.acceleration = new Vector3(i % 2 == 0 ? 2.5f : -2.5f, 0.5f, -1f);
					Player.Frame();
				}
				Player.acceleration = new Vector3(0f, 0f, -1f);
				break;
			// Returns at once, so "wait 2" waits exactly 2 s, with no extra half second.
			case "wait": Player.Wait(F(a[1])); return true;
			default: return false;
		}
		// Lets the game answer: starts, tweens and short animations.
		Player.Wait(0.5f);
		return true;
	}

	static void Click(string name)
	{
		// A missing or inactive button prints a note, but the command still counts as run and gets
		// the usual wait.
		if (!Player.Click(name)) Console.WriteLine("  no active button " + name);
	}

	static float F(string s)
	{
		// Parsing is invariant, so "1.5" reads the same in any locale; "1,5" throws
		// FormatException, which Main catches.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	// Prints what changed since the last command.
	static void Report(bool all)
	{
		// Each section compares its value with the stored one and then stores the new one. `all`
		// forces the page, window, menu and progress lines. Level and keypad lines print only on a
		// change from their fields, which start at 0 and false.
		string p = UIManager.Instance.currentPage.ToString();
		if (all || p != page) Console.WriteLine("  page: " + p);
		page = p;

		UIWindow top = UIManager.Instance.TopWindow();
		string w = top != null ? top.name : "none";
		if (all || w != window) Console.WriteLine("  window: " + w);
		window = w;

		string f = menu.buttonsWrapper.gameObject.activeSelf ? "fanned out" : "folded";
		if (all || f != menuFan) Console.WriteLine("  menu buttons: " + f);
		menuFan = f;

		int l = GameManager.Instance.currentLevel;
		// The old value is read before it is overwritten, so leaving level 3 prints "left level
		// 3". Going straight from 3 to 4 prints "level 4 opened".
		if (l != level) Console.WriteLine(l > 0 ? "  level " + l + " opened" : "  left level " + level);
		level = l;

		int c = GameManager.CompletedLevels();
		// Progress is the highest completed id, so a rise from 2 to 3 prints "level 3 completed".
		// Saved progress above 0 also prints this way on the first call.
		if (c != progress) Console.WriteLine("  level " + c + " completed");
		if (all || c != progress) Console.WriteLine("  progress: " + c + " of " + GameManager.Instance.maxLevels + " levels completed");
		progress = c;

		bool k = UIKeyboardController.Instance.keyboard.activeSelf;
		if (k != keypad) Console.WriteLine(k ? "  keypad shown" : "  keypad hidden");
		keypad = k;

		TutorialController tc = TutorialController.Instance;
		Vector3 h = tc.hand.position;
		// At most two decimals: 1.5 prints "1.5" and 2 prints "2".
		string t = !tc.IsShown ? "hidden" : (tc.IsDrag ? "drag hint" : "tap hint at (" + h.x.ToString("0.##", CultureInfo.InvariantCulture) + ", " + h.y.ToString("0.##", CultureInfo.InvariantCulture) + ")");
		// Only changes print, except that a hidden tutorial is not announced in the full first
		// report.
		if (t != tutorial && !(all && t == "hidden")) Console.WriteLine("  tutorial: " + t);
		tutorial = t;
	}

	// Level 001 as its prefab holds it: tap the scissors, they cut the tape and the door opens.
	static GameObject BuildLevel001()
	{
		// BuildingAssets is set for the whole construction and cleared before returning, the same
		// bracket MainScene uses around the LevelButton prefab.
		Player.BuildingAssets = true;
		GameObject root = new GameObject("Level001");
		LocationController controller = root.AddComponent<LocationController>();
		// The scissors sit at the level origin with a 2 by 2 box collider, so unscaled taps within
		// 1 unit each way hit them.
		Level001Scissors scissors = Part("Scissors", root, 0f, 0f, 1f).gameObject.AddComponent<Level001Scissors>();
		scissors.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(2f, 2f);
		scissors.scissors2 = Part("Scissors2", scissors.gameObject, 0f, 0f, 1f).transform;
		scissors.scissors2.localEulerAngles = new Vector3(0f, 0f, 30f);
		scissors.tape = Part("Tape", root, 0f, 1.5f, 1f);
		scissors.tape_sh = Part("TapeShadow", root, 0f, 1.4f, 1f);
		scissors.incision = Part("Incision", root, -0.3f, 1.5f, 0f);
		scissors.incision.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
		scissors.incision2 = Part("Incision2", root, 0.3f, 1.5f, 0f);
		scissors.incision2.transform.localEulerAngles = new Vector3(0f, 0f, -20f);
		scissors.door = Part("Door", root, 0f, 3f, 0f);
		scissors.controller = controller;
		// Created unparented and then attached with worldPositionStays false, so (-3, -3) is
		// relative to the level root.
		scissors.character = new GameObject("Character").AddComponent<Character>();
		scissors.character.transform.SetParent(root.transform, false);
		scissors.character.transform.localPosition = new Vector3(-3f, -3f, 0f);
		Player.BuildingAssets = false;
		return root;
	}

	/// <summary>
	/// Each part gets a SpriteRenderer with no sprite and a white tint; only position and alpha
	/// differ between parts.
	/// </summary>
	static SpriteRenderer Part(string name, GameObject parent, float x, float y, float alpha)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, 0f);
		SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
		sr.color = new Color(1f, 1f, 1f, alpha);
		return sr;
	}
}
