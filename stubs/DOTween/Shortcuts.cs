// Plain working replacement for the DOTween tweening library (its DO* shortcuts), written for this project from its callers.
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DG.Tweening;

// Tween builders shared by the shortcut classes. Start values are read when the tween starts.
internal static class Tw
{
    internal enum P { Pos, LocalPos, Scale, LocalEuler }
    /// <summary>
    /// This stub uses a fixed seed, so every run goes through the same sequence of shake offsets;
    /// DOTween uses Unity's random generator instead, whose values differ from run to run.
    /// </summary>
    static readonly System.Random rnd = new System.Random(1234);

    static Vector3 Get(Transform t, P p) =>
        p == P.Pos ? t.position : p == P.LocalPos ? t.localPosition : p == P.Scale ? t.localScale : t.localEulerAngles;

    static void Set(Transform t, P p, Vector3 v)
    {
        if (p == P.Pos) t.position = v;
        else if (p == P.LocalPos) t.localPosition = v;
        else if (p == P.Scale) t.localScale = v;
        else t.localEulerAngles = v;
    }

    static float L(float a, float b, float p) => p >= 1f ? b : a + (b - a) * p;
    static Vector3 L(Vector3 a, Vector3 b, float p) => new Vector3(L(a.x, b.x, p), L(a.y, b.y, p), L(a.z, b.z, p));
    static float Sn(float v, bool snap) => snap ? MathF.Round(v) : v;
    static Vector3 Sn(Vector3 v, bool snap) => new Vector3(Sn(v.x, snap), Sn(v.y, snap), Sn(v.z, snap));
    static Tweener Add(Object target, float dur, Action startup, Action<float> apply) =>
        TweenManager.Add(new Tweener(target, dur, startup, apply));

    internal static Tweener Vec(Transform t, P p, Vector3 end, float dur, bool snap = false)
    {
        Vector3 s = default;
        return Add(t, dur, () => s = Get(t, p), k => Set(t, p, Sn(L(s, end, k), snap)));
    }

    // One axis (0 = x, 1 = y); the other axes are read fresh each frame, so X and Y tweens can run together.
    internal static Tweener Axis(Transform t, P p, int i, float end, float dur, bool snap = false)
    {
        float s = 0f;
        return Add(t, dur, () => s = i == 0 ? Get(t, p).x : Get(t, p).y, k =>
        {
            var v = Get(t, p);
            float f = Sn(L(s, end, k), snap);
            Set(t, p, new Vector3(i == 0 ? f : v.x, i == 1 ? f : v.y, v.z));
        });
    }

    // fade = only alpha changes (to end.a).
    internal static Tweener Col(Object target, float dur, Func<Color> get, Action<Color> set, Color end, bool fade = false)
    {
        Color s = default;
        return Add(target, dur, () => s = get(), k =>
        {
            Color c = fade ? get() : new Color(L(s.r, end.r, k), L(s.g, end.g, k), L(s.b, end.b, k), 0f);
            set(new Color(c.r, c.g, c.b, L(s.a, end.a, k)));
        });
    }

    internal static Tweener Fade(Object target, float dur, Func<Color> get, Action<Color> set, float a) =>
        Col(target, dur, get, set, new Color(0f, 0f, 0f, a), true);

    static float Wrap(float v)
    {
        float r = v - 360f * MathF.Floor(v / 360f);
        return r >= 360f || r < 0f ? 0f : r;
    }

    static float Shortest(float from, float to)
    {
        float d = Wrap(to - from);
        return from + (d > 180f ? d - 360f : d);
    }

    internal static Tweener Rot(Transform t, bool local, Vector3 end, float dur, RotateMode mode)
    {
        Vector3 s = default, e = default;
        return Add(t, dur, () =>
        {
            s = local ? t.localEulerAngles : t.eulerAngles;
            if (mode == RotateMode.Fast) e = new Vector3(Shortest(s.x, end.x), Shortest(s.y, end.y), Shortest(s.z, end.z));
            else e = end; // FastBeyond360: the full difference, 0 -> 360 spins once
        }, k =>
        {
            Vector3 v = L(s, e, k);
            v = new Vector3(Wrap(v.x), Wrap(v.y), Wrap(v.z));
            if (local) t.localEulerAngles = v; else t.eulerAngles = v;
        });
    }

    // Random offsets at vibrato*duration points, shrinking to zero with fadeOut; ends exactly at the start value.
    internal static Tweener Shake(Transform t, P p, float dur, Vector3 strength, int vibrato, bool fadeOut, bool snap = false)
    {
        Vector3 s = default;
        Vector3[] pts = null;
        var tw = Add(t, dur, () =>
        {
            s = Get(t, p);
            int n = Math.Max(2, (int)(vibrato * dur));
            pts = new Vector3[n + 1]; // pts[0] and pts[n] stay zero
            for (int i = 1; i < n; i++)
            {
                float f = fadeOut ? 1f - (float)i / n : 1f;
                pts[i] = new Vector3(R() * strength.x * f, R() * strength.y * f, R() * strength.z * f);
            }
        }, k =>
        {
            if (k >= 1f) { Set(t, p, s); return; }
            float f = Math.Max(0f, k) * (pts.Length - 1);
            int i = Math.Min((int)f, pts.Length - 2);
            Vector3 o = L(pts[i], pts[i + 1], f - i);
            Set(t, p, Sn(new Vector3(s.x + o.x, s.y + o.y, s.z + o.z), snap));
        });
        tw.ease = Ease.Linear;
        return tw;
    }

    static float R() => (float)(rnd.NextDouble() * 2.0 - 1.0);
}

public static class ShortcutExtensions
{
    public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) => Tw.Vec(target, Tw.P.Pos, endValue, duration, snapping);

    public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) => Tw.Axis(target, Tw.P.Pos, 0, endValue, duration, snapping);

    public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false) => Tw.Axis(target, Tw.P.Pos, 1, endValue, duration, snapping);

    public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) => Tw.Vec(target, Tw.P.LocalPos, endValue, duration, snapping);

    public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) => Tw.Axis(target, Tw.P.LocalPos, 0, endValue, duration, snapping);

    public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) => Tw.Axis(target, Tw.P.LocalPos, 1, endValue, duration, snapping);

    public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) => Tw.Rot(target, false, endValue, duration, mode);

    public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) => Tw.Rot(target, true, endValue, duration, mode);

    public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) => Tw.Vec(target, Tw.P.Scale, endValue, duration);

    public static Tweener DOScale(this Transform target, float endValue, float duration) => Tw.Vec(target, Tw.P.Scale, new Vector3(endValue, endValue, endValue), duration);

    public static Tweener DOScaleY(this Transform target, float endValue, float duration) => Tw.Axis(target, Tw.P.Scale, 1, endValue, duration);

    /// <summary>
    /// All four shake shortcuts ignore the randomness argument in this stub: each axis offset is
    /// drawn on its own, anywhere up to that axis's strength. In DOTween, randomness sets how
    /// random the direction of each shake is.
    /// </summary>
    public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool fadeOut = true) => Tw.Shake(target, Tw.P.Scale, duration, new Vector3(strength, strength, strength), vibrato, fadeOut);

    public static Tweener DOShakeScale(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true) => Tw.Shake(target, Tw.P.Scale, duration, strength, vibrato, fadeOut);

    public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true) => Tw.Shake(target, Tw.P.LocalPos, duration, strength, vibrato, fadeOut, snapping);

    public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true) => Tw.Shake(target, Tw.P.LocalEuler, duration, strength, vibrato, fadeOut);

    /// <summary>Kills this component's tweens; with complete they first jump to their end and fire OnComplete. Returns how many.</summary>
    public static int DOKill(this Component target, bool complete = false) => TweenManager.Kill(target, complete);

    public static Tweener DOFade(this Material target, float endValue, float duration) => Tw.Fade(target, duration, () => target.color, c => target.color = c, endValue);
}

public static class DOTweenModuleSprite
{
    public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) => Tw.Fade(target, duration, () => target.color, c => target.color = c, endValue);

    public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration) => Tw.Col(target, duration, () => target.color, c => target.color = c, endValue);
}

public static class DOTweenModuleUI
{
    public static Tweener DOFade(this Image target, float endValue, float duration) => Tw.Fade(target, duration, () => target.color, c => target.color = c, endValue);
}
