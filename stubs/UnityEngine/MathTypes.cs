// A plain stand-in for part of the Unity engine (Mathf, Random, Rect, Color, Color32), written for this project.
using System;
using System.Globalization;

namespace UnityEngine;

public static class Mathf
{
    public const float PI = 3.14159274f;
    public const float Rad2Deg = 180f / PI;

    public static float Abs(float f) => Math.Abs(f);
    public static float Sin(float f) => (float)Math.Sin(f);
    public static float Cos(float f) => (float)Math.Cos(f);
    public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);

    public static float Min(float a, float b) => a < b ? a : b;
    public static float Max(float a, float b) => a > b ? a : b;

    public static float Clamp(float value, float min, float max) => value < min ? min : (value > max ? max : value);
    public static int Clamp(int value, int min, int max) => value < min ? min : (value > max ? max : value);

    public static float Repeat(float t, float length) => Clamp(t - (float)Math.Floor(t / length) * length, 0f, length);
    public static float DeltaAngle(float current, float target) { float d = Repeat(target - current, 360f); if (d > 180f) d -= 360f; return d; }

    public static int RoundToInt(float f) => (int)Math.Round(f);

    // An angle in 0..360 (360 itself becomes 0).
    internal static float WrapAngle(float a)
    {
        a %= 360f;
        if (a < 0f) a += 360f;
        return a >= 360f ? 0f : a;
    }
}

public static class Random
{
    /// <summary>
    /// Numbers come from System.Random in this stub, so a given seed produces a different sequence
    /// from Unity's random generator.
    /// </summary>
    static System.Random s_Rng = new System.Random();

    public static void InitState(int seed) { s_Rng = new System.Random(seed); }
    // min inclusive, max exclusive (returns min when max <= min, as Unity does for equal bounds).
    public static int Range(int minInclusive, int maxExclusive)
    {
        if (maxExclusive > minInclusive) return s_Rng.Next(minInclusive, maxExclusive);
        if (maxExclusive < minInclusive) return s_Rng.Next(maxExclusive + 1, minInclusive + 1);
        return minInclusive;
    }
}

// Only as Sprite.Create's parameter.
public struct Rect { }

public struct Color
{
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

    public static Color white => new Color(1f, 1f, 1f, 1f);
    public static Color clear => new Color(0f, 0f, 0f, 0f);

    public static implicit operator Vector4(Color c) => new Vector4(c.r, c.g, c.b, c.a);
    public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);

    public override bool Equals(object obj) => obj is Color o && r.Equals(o.r) && g.Equals(o.g) && b.Equals(o.b) && a.Equals(o.a);
    public override int GetHashCode() => HashCode.Combine(r, g, b, a);
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
}

public struct Color32
{
    public byte r, g, b, a;
    public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

    public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);

    public override bool Equals(object obj) => obj is Color32 o && r == o.r && g == o.g && b == o.b && a == o.a;
    public override int GetHashCode() => HashCode.Combine(r, g, b, a);
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
}
