// A plain stand-in for part of the Unity engine (Transform, RectTransform), written for this project.
// World values are parent + local (position and Euler angles); rotation and scale do not compose.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component, IEnumerable
{
    internal Vector3 m_LocalPosition;
    internal Vector3 m_LocalEuler;
    internal Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);
    [NonSerialized] internal Transform m_Parent;
    [NonSerialized] internal readonly List<Transform> m_Children = new List<Transform>();

    internal Transform() { }

    static Vector3 Add(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    static Vector3 Sub(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    static float Wrap(float a) { a %= 360f; if (a < 0f) a += 360f; return a >= 360f ? 0f : a; }
    static Vector3 Wrap(Vector3 e) => new Vector3(Wrap(e.x), Wrap(e.y), Wrap(e.z));

    public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
    public Vector3 position
    {
        get => m_Parent == null ? m_LocalPosition : Add(m_Parent.position, m_LocalPosition);
        set => m_LocalPosition = m_Parent == null ? value : Sub(value, m_Parent.position);
    }
    public Vector3 localEulerAngles { get => Wrap(m_LocalEuler); set => m_LocalEuler = value; }
    public Vector3 eulerAngles
    {
        get => Wrap(m_Parent == null ? m_LocalEuler : Add(m_Parent.eulerAngles, m_LocalEuler));
        set => m_LocalEuler = m_Parent == null ? value : Sub(value, m_Parent.eulerAngles);
    }
    public Quaternion rotation { get => Quaternion.Euler(eulerAngles); set => eulerAngles = value.eulerAngles; }
    public Quaternion localRotation { get => Quaternion.Euler(localEulerAngles); set => m_LocalEuler = value.eulerAngles; }
    public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }

    public Transform parent { get => m_Parent; set => SetParent(value, true); }
    public Transform root { get { var t = this; while (t.m_Parent != null) t = t.m_Parent; return t; } }
    public int childCount => m_Children.Count;
    public Transform GetChild(int index) => m_Children[index];
    public IEnumerator GetEnumerator() => m_Children.ToArray().GetEnumerator();

    public void SetParent(Transform p) => SetParent(p, true);
    public void SetParent(Transform p, bool worldPositionStays)
    {
        if (ReferenceEquals(p, m_Parent)) return;
        for (var t = p; t != null; t = t.m_Parent) if (t == this) return;
        var go = m_GameObject;
        bool wasActive = go.activeInHierarchy;
        Vector3 wp = position, we = eulerAngles;
        m_Parent?.m_Children.Remove(this);
        m_Parent = p;
        p?.m_Children.Add(this);
        if (worldPositionStays) { position = wp; eulerAngles = we; }
        Engine.Reparented(go, wasActive);
    }

    public Transform Find(string n)
    {
        var t = this;
        foreach (var part in n.Split('/'))
        {
            Transform found = null;
            foreach (var ch in t.m_Children) if (ch.m_GameObject.m_Name == part) { found = ch; break; }
            if (found == null) return null;
            t = found;
        }
        return t;
    }

    public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.m_Parent) if (t == p) return true; return false; }
    public int GetSiblingIndex() => m_Parent == null ? 0 : m_Parent.m_Children.IndexOf(this);
    public void SetSiblingIndex(int index)
    {
        if (m_Parent == null) return;
        var list = m_Parent.m_Children;
        list.Remove(this);
        list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
    }

    public void Translate(Vector3 translation) => position = Add(position, translation);
    public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    public void Rotate(Vector3 eulers) => m_LocalEuler = Add(m_LocalEuler, eulers);
    public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
}

public sealed class RectTransform : Transform
{
    public Vector2 anchoredPosition { get; set; }
    public Vector2 sizeDelta { get; set; }
}
