// A plain stand-in for part of the Unity engine (renderers, materials, sprites, particles, animator, audio, text mesh), written for this project.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class Renderer : Component
{
    bool m_Enabled = true;
    Material m_Material;
    int m_SortingOrder;
    string m_SortingLayerName = "Default";

    public bool enabled { get => m_Enabled; set => m_Enabled = value; }
    public int sortingOrder { get => m_SortingOrder; set => m_SortingOrder = value; }
    public string sortingLayerName { get => m_SortingLayerName; set => m_SortingLayerName = value; }
    public Material sharedMaterial { get => m_Material; set => m_Material = value; }
    // As in Unity, the first read makes this renderer its own copy of the shared material.
    public Material material
    {
        get
        {
            if (m_Material == null || !ReferenceEquals(m_Material.m_Owner, this))
            {
                m_Material = m_Material != null ? new Material(m_Material) : new Material(Shader.Find("Sprites/Default"));
                m_Material.m_Owner = this;
            }
            return m_Material;
        }
        set => m_Material = value;
    }
}

public sealed class SpriteRenderer : Renderer
{
    Sprite m_Sprite;
    Color m_Color = Color.white;
    bool m_FlipX, m_FlipY;
    Vector2 m_Size = Vector2.one;

    public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
    public Color color { get => m_Color; set => m_Color = value; }
    public bool flipX { get => m_FlipX; set => m_FlipX = value; }
    public bool flipY { get => m_FlipY; set => m_FlipY = value; }
    public Vector2 size { get => m_Size; set => m_Size = value; }
}

public class MeshRenderer : Renderer { }

public class Shader : Object
{
    static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
    Shader() { }
    public static Shader Find(string name)
    {
        if (!s_Shaders.TryGetValue(name, out Shader s)) s_Shaders[name] = s = new Shader { name = name };
        return s;
    }
}

public class Material : Object
{
    [NonSerialized] internal object m_Owner; // the renderer whose own copy this is
    Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();
    Dictionary<string, float> m_Floats = new Dictionary<string, float>();

    public Shader shader { get; set; }

    public Material(Shader shader)
    {
        this.shader = shader;
        name = shader != null ? shader.name : "";
        m_Vectors["_Color"] = Color.white;
    }
    public Material(Material source)
    {
        shader = source.shader;
        name = source.name;
        m_Vectors = new Dictionary<string, Vector4>(source.m_Vectors);
        m_Floats = new Dictionary<string, float>(source.m_Floats);
    }

    public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
    public bool HasProperty(string name) => m_Vectors.ContainsKey(name) || m_Floats.ContainsKey(name);
    public void SetColor(string name, Color value) { m_Vectors[name] = value; }
    public Color GetColor(string name) => m_Vectors.TryGetValue(name, out Vector4 v) ? (Color)v : Color.clear;
    public void SetVector(string name, Vector4 value) { m_Vectors[name] = value; }
    public Vector4 GetVector(string name) => m_Vectors.TryGetValue(name, out Vector4 v) ? v : Vector4.zero;
    public void SetFloat(string name, float value) { m_Floats[name] = value; }
    public float GetFloat(string name) => m_Floats.TryGetValue(name, out float f) ? f : 0f;
}

public sealed class Texture2D : Object
{
    public Texture2D(int width, int height) { this.width = width; this.height = height; }
    public int width { get; }
    public int height { get; }
}

public sealed class Sprite : Object
{
    Sprite() { }
    public Texture2D texture { get; private set; }
    public Rect rect { get; private set; }
    public Vector2 pivot { get; private set; }
    public float pixelsPerUnit { get; private set; }

    // A blank sprite: no pixels are kept, only what was passed.
    public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        => new Sprite { name = "", texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit };
}

public enum ParticleSystemCurveMode { Constant = 0, Curve = 1, TwoCurves = 2, TwoConstants = 3 }
public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

public sealed class ParticleSystem : Component
{
    [Serializable]
    public struct MinMaxCurve
    {
        public ParticleSystemCurveMode mode;
        public float constantMin, constantMax;
        public MinMaxCurve(float constant) { mode = ParticleSystemCurveMode.Constant; constantMin = constantMax = constant; }
        public MinMaxCurve(float min, float max) { mode = ParticleSystemCurveMode.TwoConstants; constantMin = min; constantMax = max; }
        public float constant { get => constantMax; set => constantMax = value; }
        public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
    }

    // Modules are views onto their particle system, as in Unity: setting a member changes the system.
    public struct EmissionModule
    {
        readonly ParticleSystem m_PS;
        internal EmissionModule(ParticleSystem ps) { m_PS = ps; }
        public bool enabled { get => m_PS.m_EmissionEnabled; set => m_PS.m_EmissionEnabled = value; }
        public MinMaxCurve rateOverTime { get => m_PS.m_RateOverTime; set => m_PS.m_RateOverTime = value; }
        }

    bool m_EmissionEnabled = true;
    MinMaxCurve m_RateOverTime = 10f;
    [NonSerialized] bool m_Playing, m_Paused; // runtime state, not cloned

    public EmissionModule emission => new EmissionModule(this);
    public bool isPlaying => m_Playing && !m_Paused;
    public bool isPaused => m_Paused;
    public bool isStopped => !m_Playing && !m_Paused;
    public bool isEmitting => isPlaying && m_EmissionEnabled;

    public void Play(bool withChildren = true) => Each(withChildren, p => { p.m_Playing = true; p.m_Paused = false; });
    public void Stop(bool withChildren = true, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting)
        => Each(withChildren, p => { p.m_Playing = false; p.m_Paused = false; });
    public void Pause(bool withChildren = true) => Each(withChildren, p => { if (p.m_Playing) p.m_Paused = true; });
    public void Clear(bool withChildren = true) { }

    void Each(bool withChildren, Action<ParticleSystem> f)
    {
        f(this);
        if (withChildren) EachChild(transform, f);
    }
    static void EachChild(Transform t, Action<ParticleSystem> f)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            Transform c = t.GetChild(i);
            ParticleSystem p = c.GetComponent<ParticleSystem>();
            if (p != null) f(p);
            EachChild(c, f);
        }
    }
}

public class Animator : Behaviour
{
    readonly Dictionary<string, object> m_Params = new Dictionary<string, object>();
    float m_Speed = 1f;

    public float speed { get => m_Speed; set => m_Speed = value; }
    // Not Unity API: the last trigger set, so the host can see it.
    [field: NonSerialized] public string lastTrigger { get; private set; }

    public void SetTrigger(string name) { lastTrigger = name; m_Params[name] = true; }
    public void ResetTrigger(string name) { m_Params[name] = false; }
    public void SetBool(string name, bool value) { m_Params[name] = value; }
    public bool GetBool(string name) => m_Params.TryGetValue(name, out object v) && v is bool b && b;
    public void SetInteger(string name, int value) { m_Params[name] = value; }
    public int GetInteger(string name) => m_Params.TryGetValue(name, out object v) && v is int i ? i : 0;
    public void SetFloat(string name, float value) { m_Params[name] = value; }
    public float GetFloat(string name) => m_Params.TryGetValue(name, out object v) && v is float f ? f : 0f;
    public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { }
}

public sealed class AudioClip : Object
{
    AudioClip() { }
    public int samples { get; private set; }
    public int channels { get; private set; }
    public int frequency { get; private set; }
    public float length => frequency > 0 ? samples / (float)frequency : 0f;

    // A blank clip (no sample data) with that name.
    public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        => new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
}

public sealed class AudioSource : Behaviour
{
    AudioClip m_Clip;
    float m_Volume = 1f, m_Pitch = 1f;
    bool m_Mute, m_Loop, m_PlayOnAwake = true;
    [NonSerialized] bool m_Playing; // runtime state, not cloned
    [NonSerialized] float m_StartTime;

    public AudioClip clip { get => m_Clip; set => m_Clip = value; }
    public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }
    public float pitch { get => m_Pitch; set => m_Pitch = value; }
    public bool mute { get => m_Mute; set => m_Mute = value; }
    public bool loop { get => m_Loop; set => m_Loop = value; }
    public bool playOnAwake { get => m_PlayOnAwake; set => m_PlayOnAwake = value; }
    // A blank clip (length 0) plays until stopped.
    public bool isPlaying => m_Playing && (m_Loop || m_Clip == null || m_Clip.length <= 0f || m_Pitch == 0f
        || Time.time < m_StartTime + m_Clip.length / Math.Abs(m_Pitch));

    public void Play()
    {
        if (m_Clip == null || !isActiveAndEnabled) return;
        m_Playing = true;
        m_StartTime = Time.time;
        if (!m_Mute) Player.Emit("sound: " + m_Clip.name);
    }
    public void Stop() { m_Playing = false; }
    public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
    public void PlayOneShot(AudioClip clip, float volumeScale)
    {
        if (clip == null || !isActiveAndEnabled) return;
        if (!m_Mute) Player.Emit("sound: " + clip.name);
    }
}

public sealed class AudioListener : Behaviour
{
    public static float volume { get; set; } = 1f;
    public static bool pause { get; set; }
}

public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

public sealed class TextMesh : Component
{
    string m_Text = "";
    Color m_Color = Color.white;
    int m_FontSize;
    TextAnchor m_Anchor;

    public string text { get => m_Text; set => m_Text = value; }
    public Color color { get => m_Color; set => m_Color = value; }
    public int fontSize { get => m_FontSize; set => m_FontSize = value; }
    public TextAnchor anchor { get => m_Anchor; set => m_Anchor = value; }
}
