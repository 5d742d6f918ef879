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

    static Vector3 Wrap(Vector3 e) => new Vector3(Mathf.WrapAngle(e.x), Mathf.WrapAngle(e.y), Mathf.WrapAngle(e.z));

    public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
    public Vector3 position
    {
        get => m_Parent == null ? m_LocalPosition : m_Parent.position + m_LocalPosition;
        set => m_LocalPosition = m_Parent == null ? value : value - m_Parent.position;
    }
    public Vector3 localEulerAngles { get => Wrap(m_LocalEuler); set => m_LocalEuler = value; }
    public Vector3 eulerAngles
    {
        get => Wrap(m_Parent == null ? m_LocalEuler : m_Parent.eulerAngles + m_LocalEuler);
        set => m_LocalEuler = m_Parent == null ? value : value - m_Parent.eulerAngles;
    }
    public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }

    public Transform parent { get => m_Parent; set => SetParent(value, true); }
    public int childCount => m_Children.Count;
    /// <summary>
    /// An index outside 0 to childCount - 1 throws ArgumentOutOfRangeException from the list here,
    /// whereas Unity throws a UnityException saying the child is out of bounds.
    /// </summary>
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

    public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.m_Parent) if (t == p) return true; return false; }
}

public sealed class RectTransform : Transform { }
