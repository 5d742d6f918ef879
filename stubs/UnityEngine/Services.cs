// A plain stand-in for part of the Unity engine (Time, Input, Camera, Resources, TextAsset), written for this project.
using System;
using System.IO;

namespace UnityEngine;

public static class Time
{
    public static float deltaTime { get; internal set; }
    public static float timeScale { get; set; } = 1f;
    public static int frameCount { get; internal set; }

    internal static void Reset() { deltaTime = 0f; timeScale = 1f; frameCount = 0; }
}

// The pointer position as the host drives it; the accelerometer is Player.acceleration.
public static class Input
{
    static Vector3 s_Mouse = new Vector3(540f, 960f, 0f);

    public static Vector3 mousePosition => s_Mouse;
    public static Vector3 acceleration => Player.acceleration;

    internal static void MoveTo(Vector2 screen) { s_Mouse = screen; }
    internal static void Reset() { s_Mouse = new Vector3(540f, 960f, 0f); }
}

// Orthographic: 100 px per world unit at the default size 9.6, world (0,0) at the centre of the 1080x1920 screen.
public sealed class Camera : Behaviour
{
    const int Width = 1080, Height = 1920; // the screen
    public float orthographicSize = 9.6f;

    public static Camera main => Engine.MainCamera();
    float Ppu => Height / 2f / orthographicSize;

    public Vector3 ScreenToWorldPoint(Vector3 p)
    {
        var c = transform.position;
        return new Vector3((p.x - Width / 2f) / Ppu + c.x, (p.y - Height / 2f) / Ppu + c.y, 0f);
    }

    public Vector3 WorldToScreenPoint(Vector3 p)
    {
        var c = transform.position;
        return new Vector3((p.x - c.x) * Ppu + Width / 2f, (p.y - c.y) * Ppu + Height / 2f, p.z - c.z);
    }
}

public class TextAsset : Object
{
    readonly string m_Text;
    public TextAsset() : this("") { }
    public TextAsset(string text) { m_Text = text ?? ""; }
    public string text => m_Text;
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
