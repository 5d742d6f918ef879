// A plain stand-in for part of the Unity engine (renderers, materials, sprites, particles, animator, audio, text mesh), written for this project.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class Renderer : Component
{
    Material m_Material;

    public bool enabled { get; set; } = true;
    public int sortingOrder { get; set; }
    // As in Unity, the first read makes this renderer its own copy of the shared material.
    public Material material
    {
        get
        {
            if (m_Material == null || !ReferenceEquals(m_Material.m_Owner, this))
            {
                m_Material = m_Material != null ? new Material(m_Material) : new Material("Sprites/Default");
                m_Material.m_Owner = this;
            }
            return m_Material;
        }
    }
}

public sealed class SpriteRenderer : Renderer
{
    public Sprite sprite { get; set; }
    public Color color { get; set; } = Color.white;
    public bool flipX { get; set; }
    public bool flipY { get; set; }
}

public class Material : Object
{
    [NonSerialized] internal object m_Owner; // the renderer whose own copy this is
    Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();

    // A new material is named after its shader.
    internal Material(string shaderName)
    {
        name = shaderName;
        m_Vectors["_Color"] = Color.white;
    }
    public Material(Material source)
    {
        name = source.name;
        m_Vectors = new Dictionary<string, Vector4>(source.m_Vectors);
    }

    public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
    public void SetColor(string name, Color value) { m_Vectors[name] = value; }
    public Color GetColor(string name) => m_Vectors.TryGetValue(name, out Vector4 v) ? (Color)v : Color.clear;
    public void SetVector(string name, Vector4 value) { m_Vectors[name] = value; }
}

// Only as Sprite.Create's parameter.
public sealed class Texture2D : Object { }

public sealed class Sprite : Object
{
    Sprite() { }

    // A blank sprite: nothing of what was passed is kept.
    public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) => new Sprite { name = "" };
}

public enum ParticleSystemStopBehavior { StopEmitting = 1 }

public sealed class ParticleSystem : Component
{
    [Serializable]
    public struct MinMaxCurve
    {
        public float constantMax;
        public MinMaxCurve(float constant) { constantMax = constant; }
        public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
    }

    // Modules are views onto their particle system, as in Unity: setting a member changes the system.
    public struct EmissionModule
    {
        readonly ParticleSystem m_PS;
        internal EmissionModule(ParticleSystem ps) { m_PS = ps; }
        public MinMaxCurve rateOverTime { get => m_PS.m_RateOverTime; set => m_PS.m_RateOverTime = value; }
    }

    MinMaxCurve m_RateOverTime = 10f;

    public EmissionModule emission => new EmissionModule(this);

    // Nothing is simulated or drawn; the playing state is kept.
    [NonSerialized] bool m_Playing;
    public bool isPlaying => m_Playing;
    public void Play(bool withChildren = true) { m_Playing = true; }
    public void Stop(bool withChildren = true, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting) { m_Playing = false; }
    public void Clear(bool withChildren = true) { }
}

public class Animator : Behaviour
{
    public void SetTrigger(string name) { }
}

public sealed class AudioClip : Object
{
    AudioClip() { }

    // A blank clip (no sample data) with that name.
    public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) => new AudioClip { name = name };
}

public sealed class AudioSource : Behaviour
{
    public bool mute { get; set; }
    public bool playOnAwake { get; set; } = true;

    [NonSerialized] bool m_Playing;
    public AudioClip clip;
    public bool isPlaying => m_Playing;

    public void Play()
    {
        m_Playing = isActiveAndEnabled;
        if (m_Playing && clip != null && !mute) Player.Emit("sound: " + clip.name);
    }
    public void Stop() { m_Playing = false; }
    public void PlayOneShot(AudioClip clip, float volumeScale)
    {
        if (clip == null || !isActiveAndEnabled) return;
        if (!mute) Player.Emit("sound: " + clip.name);
    }
}

public sealed class TextMesh : Component
{
    public string text { get; set; } = "";
}
