using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a level's prefab as its scene would hold it, opens it through the level select and plays
/// it through the engine stand-in's pointer input and time steps.
/// </summary>
public static class Play
{
	public static GameObject Root;
	static int id;

	/// <summary>A fresh main scene with levels up to id - 1 completed, and an empty prefab root.</summary>
	public static LocationController Level(int level)
	{
		Player.Reset();
		MainScene.Build();
		id = level;
		PlayerPrefs.SetInt("CompletedLevels", level - 1);
		Player.BuildingAssets = true;
		Root = new GameObject("Level" + level.ToString("000"));
		return Root.AddComponent<LocationController>();
	}

	/// <summary>A child at (x, y) with a sprite and a box collider of side s (0: switched off).</summary>
	public static GameObject Go(string name, float x = 0, float y = 0, float s = 0, GameObject parent = null)
	{
		var go = new GameObject(name);
		go.transform.SetParent((parent ?? Root).transform, false);
		go.transform.localPosition = new Vector3(x, y, 0);
		go.AddComponent<SpriteRenderer>();
		var box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(s, s);
		box.enabled = s > 0;
		return go;
	}

	public static T Go<T>(string name, float x = 0, float y = 0, float s = 0, GameObject parent = null) where T : Component
	{
		var go = Go(name, x, y, s, parent);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	public static SpriteRenderer Sr(string name, float x = 0, float y = 0) => Go<SpriteRenderer>(name, x, y);

	public static T Off<T>(T c) where T : Component
	{
		c.GetComponent<Collider2D>().enabled = false;
		return c;
	}

	/// <summary>An Entity on c's object whose targets are `to`.</summary>
	public static Entity En(Component c, params Transform[] to)
	{
		var e = c.gameObject.AddComponent<Entity>();
		e.objects.AddRange(to);
		return e;
	}

	/// <summary>Shakes the phone: four frames of jolts of the accelerometer.</summary>
	public static void Shake()
	{
		for (int i = 0; i < 4; i++) { Player.acceleration = new Vector3(i % 2 * 3, 0, -1); Player.Frame(); }
	}

	/// <summary>Registers the prefab and opens it as the player does, from the level select.</summary>
	public static void Open()
	{
		Player.BuildingAssets = false;
		Player.Register("Levels/" + Root.name, Root);
		Player.Click("PlayButton");
		Assert.True(Player.Click("Level" + id));
		Player.Frame();
		if (id <= 3) Player.Click("CharacterClose");
	}

	public static void Tap(float x, float y, float wait = 1)
	{
		Player.Tap(new Vector2(x, y));
		Player.Wait(wait);
	}

	public static void Drag(float x1, float y1, float x2, float y2, float wait = 1)
	{
		Player.Drag(new Vector2(x1, y1), new Vector2(x2, y2));
		Player.Wait(wait);
	}

	/// <summary>Types a code on the keypad.</summary>
	public static void Type(string code)
	{
		foreach (char k in code) Assert.True(Player.Click("Key" + k));
	}

	public static bool Done => GameManager.IsLevelCompleted(id);
}
