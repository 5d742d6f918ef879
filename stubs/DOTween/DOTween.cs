// Plain working replacement for the DOTween tweening library, written for this project from its callers.
using System;
using System.Collections.Generic;
using DG.Tweening.Plugins;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    // DOTween's values.
    public enum Ease { Unset = 0, Linear = 1, OutQuad = 6, InOutExpo = 19 }

    public enum RotateMode { Fast = 0, FastBeyond360 = 1 }

    /// <summary>A running animation of one target, made by a DO* shortcut and driven by the hidden [DOTween] object.</summary>
    public abstract class Tween
    {
        internal Object target;
        internal float duration, delay, delayElapsed, elapsed;
        internal Ease ease = Ease.OutQuad; // DOTween's default ease
        internal TweenCallback onStart, onComplete;
        internal bool started, dead;
        internal Action startup;           // reads the start values
        internal Action<float> apply;      // eased progress; 1 = exact end value

        internal void Begin()
        {
            if (started) return;
            started = true;
            startup?.Invoke();
            onStart?.Invoke();
        }

        internal void Advance(float dt)
        {
            if (!started)
            {
                delayElapsed += dt;
                if (delayElapsed < delay) return;
                dt = delayElapsed - delay; // the rest of the frame counts
                Begin();
                if (dead) return;
            }
            elapsed += dt;
            if (duration <= 0f || elapsed >= duration - 1e-5f) Finish();
            else apply(EaseFunctions.Evaluate(ease, elapsed / duration));
        }

        // Jumps to the end, then fires OnComplete (once).
        internal void Finish()
        {
            if (dead) return;
            Begin();
            if (dead) return;
            apply(1f);
            Kill();
            onComplete?.Invoke();
        }

        internal void Kill()
        {
            dead = true;
            TweenManager.Remove(this);
        }
    }

    public class Tweener : Tween
    {
        internal Tweener(Object target, float duration, Action startup, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.startup = startup;
            this.apply = apply;
        }
    }

    /// <summary>The hidden driver: advances every tween by Time.deltaTime in its Update.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        void Update() => TweenManager.Update(Time.deltaTime);
    }

    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent driver;

        internal static T Add<T>(T t) where T : Tween
        {
            if (driver == null) // destroyed compares equal to null
            {
                // First tween, or the scene (and the driver with it) has been torn down.
                foreach (var old in tweens) old.dead = true;
                tweens.Clear();
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                driver = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(t);
            return t;
        }

        internal static void Remove(Tween t) => tweens.Remove(t);

        internal static void Update(float dt)
        {
            // Snapshot: callbacks may add or kill tweens while we iterate.
            foreach (var t in tweens.ToArray())
            {
                if (t.dead) continue;
                if (t.target == null) { t.Kill(); continue; }
                t.Advance(dt);
            }
        }

        internal static int Kill(Object target, bool complete)
        {
            var hits = tweens.FindAll(t => !t.dead && ReferenceEquals(t.target, target));
            foreach (var t in hits)
            {
                if (complete && t.target != null) t.Finish();
                else t.Kill();
            }
            return hits.Count;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease == Ease.Unset ? Ease.OutQuad : ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (!t.started) t.delay = delay;
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStart = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}

namespace DG.Tweening.Plugins
{
    /// <summary>Ease curves: maps linear progress 0..1 to eased progress (0 and 1 exact at the ends).</summary>
    public static class EaseFunctions
    {
        public static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InOutExpo: return t < 0.5f ? MathF.Pow(2f, 20f * t - 10f) / 2f : (2f - MathF.Pow(2f, 10f - 20f * t)) / 2f;
                default: return 1f - MathF.Pow(1f - t, 2); // OutQuad, also DOTween's default for Unset
            }
        }
    }
}
