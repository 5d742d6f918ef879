// A plain stand-in for part of the Unity engine (GameObject), written for this project.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public sealed class GameObject : Object
{
    [NonSerialized] internal readonly List<Component> m_Components = new List<Component>();
    [NonSerialized] internal Transform m_Transform;
    [NonSerialized] internal bool m_ActiveSelf = true, m_InScene;
    [NonSerialized] internal string m_Tag = "Untagged";
    public int layer;

    public GameObject(string name) : this(name, !Player.BuildingAssets, null) { }
    public GameObject(string name, params Type[] components) : this(name)
    {
        foreach (var t in components) AddComponent(t);
    }

    // Created out of the scene (a clone under construction, an asset, the default camera) or in it.
    internal GameObject(string name, bool inScene, Type transformType = null)
    {
        m_Name = name;
        Attach((Transform)Cloner.Create(transformType ?? typeof(Transform)));
        if (inScene) Engine.Enter(this, true);
    }

    public Transform transform => m_Transform;
    public bool activeSelf => m_ActiveSelf;
    public bool activeInHierarchy => m_ActiveSelf && (m_Transform.m_Parent == null || m_Transform.m_Parent.m_GameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
        if (m_ActiveSelf == value) return;
        bool was = activeInHierarchy;
        m_ActiveSelf = value;
        bool now = activeInHierarchy;
        if (!m_InScene || was == now) return;
        if (now) Engine.Activate(this); else Engine.Deactivate(this);
    }

    internal void Attach(Component c)
    {
        c.m_GameObject = this;
        if (c is Transform t) { m_Transform = t; m_Components.Insert(0, t); }
        else m_Components.Add(c);
        if (m_InScene && c is MonoBehaviour mb) Engine.s_Behaviours.Add(mb);
    }

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type type)
    {
        if (typeof(Transform).IsAssignableFrom(type))
        {
            if (type == typeof(RectTransform) && !(m_Transform is RectTransform)) ReplaceTransform(new RectTransform());
            return m_Transform;
        }
        // Only one required type per attribute is read, because this stub's attribute takes just
        // one; Unity's RequireComponent can also name two or three types.
        foreach (var a in type.GetCustomAttributes<RequireComponent>(true))
            if (a.m_Type0 != null && GetComponent(a.m_Type0) == null) AddComponent(a.m_Type0);
        var c = (Component)Cloner.Create(type);
        Attach(c);
        if (m_InScene && activeInHierarchy && c is MonoBehaviour mb) Engine.Wake(mb);
        return c;
    }

    // AddComponent<RectTransform> swaps the plain Transform for a RectTransform keeping its place and state.
    void ReplaceTransform(Transform n)
    {
        var o = m_Transform;
        n.m_LocalPosition = o.m_LocalPosition; n.m_LocalEuler = o.m_LocalEuler; n.m_LocalScale = o.m_LocalScale;
        n.m_Parent = o.m_Parent;
        if (o.m_Parent != null) o.m_Parent.m_Children[o.m_Parent.m_Children.IndexOf(o)] = n;
        n.m_Children.AddRange(o.m_Children);
        foreach (var ch in n.m_Children) ch.m_Parent = n;
        m_Components.Remove(o);
        o.m_Destroyed = true;
        Attach(n);
    }

    public T GetComponent<T>()
    {
        foreach (var c in m_Components) if (c is T t) return t;
        return default;
    }

    public Component GetComponent(Type type)
    {
        foreach (var c in m_Components) if (type.IsInstanceOfType(c)) return c;
        return null;
    }

    public T GetComponentInParent<T>(bool includeInactive = false)
    {
        for (var t = m_Transform; t != null; t = t.m_Parent)
        {
            if (!includeInactive && !t.m_GameObject.activeInHierarchy) continue;
            var c = t.m_GameObject.GetComponent<T>();
            if (c != null) return c;
        }
        return default;
    }

    // Active objects of the scene only; "a/b" looks for b under a.
    public static GameObject Find(string name)
    {
        // A leading slash is trimmed, so the first name may be at any depth in this stub; in
        // Unity, a path that starts with a slash matches only when that first object has no
        // parent.
        string[] path = name.Trim('/').Split('/');
        foreach (var g in Engine.s_Objects)
        {
            if (!g.activeInHierarchy || g.m_Name != path[path.Length - 1]) continue;
            var t = g.m_Transform;
            bool ok = true;
            for (int i = path.Length - 2; i >= 0 && ok; i--) { t = t.m_Parent; ok = t != null && t.m_GameObject.m_Name == path[i]; }
            if (ok) return g;
        }
        return null;
    }
}
