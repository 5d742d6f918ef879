// A plain stand-in for part of the Unity engine (Time, Input, Screen, Camera, Resources, TextAsset), written for this project.
using System;
using System.IO;

namespace UnityEngine;

public static class Time
{
    public static float deltaTime { get; internal set; }
    public static float unscaledDeltaTime { get; internal set; }
    public static float time => (float)Engine.s_Time;
    public static float unscaledTime => (float)Engine.s_Unscaled;
    public static float fixedDeltaTime { get; set; } = 0.02f;
    public static float timeScale { get; set; } = 1f;
    public static int frameCount { get; internal set; }

    internal static void Reset() { deltaTime = unscaledDeltaTime = 0f; fixedDeltaTime = 0.02f; timeScale = 1f; frameCount = 0; }
}

// The pointer (mouse button 0) as the host drives it; the accelerometer is Player.acceleration.
public static class Input
{
    static Vector3 s_Mouse = new Vector3(540f, 960f, 0f);
    static bool s_Held, s_Down, s_Up;

    public static Vector3 mousePosition => s_Mouse;
    public static Vector3 acceleration => Player.acceleration;
    public static bool GetMouseButton(int button) => button == 0 && s_Held;
    public static bool GetMouseButtonDown(int button) => button == 0 && s_Down;
    public static bool GetMouseButtonUp(int button) => button == 0 && s_Up;
    public static int touchCount => 0;

    internal static void Press(Vector2 screen) { s_Mouse = screen; s_Held = true; s_Down = true; }
    internal static void MoveTo(Vector2 screen) { s_Mouse = screen; }
    internal static void Release(Vector2 screen) { s_Mouse = screen; s_Held = false; s_Up = true; }
    internal static void EndFrame() { s_Down = s_Up = false; }
    internal static void Reset() { s_Mouse = new Vector3(540f, 960f, 0f); s_Held = s_Down = s_Up = false; }
}

public static class Screen
{
    public static int width => 1080;
    public static int height => 1920;
}

// Orthographic: 100 px per world unit at the default size 9.6, world (0,0) at the centre of the 1080x1920 screen.
public sealed class Camera : Behaviour
{
    public float orthographicSize = 9.6f;
    public bool orthographic = true;
    public Color backgroundColor;

    public static Camera main => Engine.MainCamera();
    public int pixelWidth => Screen.width;
    public int pixelHeight => Screen.height;
    float Ppu => Screen.height / 2f / orthographicSize;

    public Vector3 ScreenToWorldPoint(Vector3 p)
    {
        var c = transform.position;
        return new Vector3((p.x - Screen.width / 2f) / Ppu + c.x, (p.y - Screen.height / 2f) / Ppu + c.y, 0f);
    }

    public Vector3 WorldToScreenPoint(Vector3 p)
    {
        var c = transform.position;
        return new Vector3((p.x - c.x) * Ppu + Screen.width / 2f, (p.y - c.y) * Ppu + Screen.height / 2f, p.z - c.z);
    }
}

public class TextAsset : Object
{
    readonly string m_Text;
    public TextAsset() : this("") { }
    public TextAsset(string text) { m_Text = text ?? ""; }
    public string text => m_Text;
    public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(m_Text);
    public override string ToString() => m_Text;
}

// Assets the host registered (Player.Register); text assets fall back to Resources/<path>.txt next to the program.
public static class Resources
{
    public static Object Load(string path) => Engine.Load(path) ?? LoadText(path);
    public static Object Load(string path, Type systemTypeInstance)
    {
        var o = Load(path);
        if (o is GameObject g && typeof(Component).IsAssignableFrom(systemTypeInstance)) return g.GetComponent(systemTypeInstance);
        return o != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
    }
    public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

    static TextAsset LoadText(string path)
    {
        foreach (var ext in new[] { ".txt", ".json", ".xml", ".csv", ".bytes" })
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
            if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }
        return null;
    }
}
