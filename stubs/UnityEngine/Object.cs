// A plain stand-in for part of the Unity engine (UnityEngine.Object: identity, Instantiate, Destroy), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
#pragma warning disable SYSLIB0050 // [Serializable]/[NonSerialized] are read here as Unity's serialiser reads them

namespace UnityEngine;

public class Object
{
    static int s_NextId;
    [NonSerialized] internal readonly int m_Id = ++s_NextId;
    [NonSerialized] internal bool m_Destroyed;
    [NonSerialized] internal string m_Name = "";

    // A component's name is its GameObject's name, as in Unity.
    public string name
    {
        get { return this is Component c ? c.m_GameObject?.m_Name : m_Name; }
        set { if (!(this is Component c)) m_Name = value; else if (c.m_GameObject != null) c.m_GameObject.m_Name = value; }
    }

    public override int GetHashCode() => m_Id;
    public override string ToString() => name + " (" + GetType().FullName + ")";
    public override bool Equals(object other) => (other == null || other is Object) && Same(this, other as Object);

    internal static bool Alive(Object o) => (object)o != null && !o.m_Destroyed;

    // Unity's rule: a destroyed object compares equal to null.
    static bool Same(Object a, Object b)
    {
        bool an = (object)a == null, bn = (object)b == null;
        if (an && bn) return true;
        if (bn) return a.m_Destroyed;
        if (an) return b.m_Destroyed;
        return ReferenceEquals(a, b);
    }

    public static bool operator ==(Object a, Object b) => Same(a, b);
    public static bool operator !=(Object a, Object b) => !Same(a, b);

    public static Object Instantiate(Object original) => Cloner.Clone(original, false, default, default);
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Cloner.Clone(original, true, position, rotation);
    public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

    // Deferred to the end of the frame (or t seconds later), as in Unity.
    public static void Destroy(Object obj) => Destroy(obj, 0f);
    public static void Destroy(Object obj, float t) { if (Alive(obj)) Engine.ScheduleDestroy(obj, t); }
    /// <summary>
    /// Does nothing in this stub, unlike Unity, where the object is kept alive when a new scene is
    /// loaded.
    /// </summary>
    public static void DontDestroyOnLoad(Object target) { }

    public static T FindObjectOfType<T>() where T : Object => FindObjectOfType<T>(false);
    public static T FindObjectOfType<T>(bool includeInactive) where T : Object
    {
        var all = Engine.Find(typeof(T), includeInactive);
        return all.Count > 0 ? (T)all[0] : null;
    }
}

// Instantiate as Unity clones: fresh objects, then the serialised fields copied, references into the copy remapped.
internal static class Cloner
{
    static readonly Assembly s_Engine = typeof(Object).Assembly;
    static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
    static readonly object Skip = new object();

    internal static Object Clone(Object original, bool pose, Vector3 position, Quaternion rotation)
    {
        if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
        var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
        GameObject src = original as GameObject ?? (original as Component)?.m_GameObject;
        if (src == null)
        {
            var copy = (Object)Create(original.GetType());
            map[original] = copy;
            CopyFields(original, copy, map);
            copy.m_Name = original.m_Name + "(Clone)";
            return copy;
        }
        var pairs = new List<(Component, Component)>();
        GameObject root = CloneTree(src, map, pairs);
        foreach (var (s, d) in pairs) CopyFields(s, d, map);
        root.m_Name = src.m_Name + "(Clone)";
        Transform st = src.m_Transform, rt = root.m_Transform;
        if (pose) { rt.position = position; rt.eulerAngles = rotation.eulerAngles; }
        else { rt.position = st.position; rt.eulerAngles = st.eulerAngles; }
        Engine.Enter(root, !Player.BuildingAssets);
        return (Object)map[original];
    }

    static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<(Component, Component)> pairs)
    {
        var go = new GameObject(src.m_Name, false, src.m_Transform.GetType());
        go.m_ActiveSelf = src.m_ActiveSelf;
        go.m_Tag = src.m_Tag;
        go.layer = src.layer;
        map[src] = go;
        foreach (var c in src.m_Components)
        {
            Component d = c is Transform ? go.m_Transform : (Component)Create(c.GetType());
            if (!(c is Transform)) go.Attach(d);
            map[c] = d;
            pairs.Add((c, d));
        }
        foreach (var ch in src.m_Transform.m_Children)
        {
            var cg = CloneTree(ch.m_GameObject, map, pairs);
            cg.m_Transform.m_Parent = go.m_Transform;
            go.m_Transform.m_Children.Add(cg.m_Transform);
        }
        return go;
    }

    internal static object Create(Type t)
    {
        try { return Activator.CreateInstance(t, true); }
        catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(t); }
    }

    static void CopyFields(object src, object dst, Dictionary<object, object> map)
    {
        foreach (var f in Fields(src.GetType()))
        {
            object v = Value(f.GetValue(src), map);
            if (v != Skip) f.SetValue(dst, v);
        }
    }

    // Every field of the engine's own types; the serialised ones (public or [SerializeField]) of game types.
    static FieldInfo[] Fields(Type type)
    {
        if (s_Fields.TryGetValue(type, out var cached)) return cached;
        var list = new List<FieldInfo>();
        for (var t = type; t != null && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                if (t.Assembly == s_Engine || (!f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && Serialisable(f.FieldType)))
                    list.Add(f);
            }
        return s_Fields[type] = list.ToArray();
    }

    static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
    static bool IsSystem(Type t) => t.Assembly == typeof(object).Assembly || (t.Namespace != null && t.Namespace.StartsWith("System"));
    // A class or struct copied field by field: the engine's own, or a game type marked [Serializable].
    static bool Copyable(Type t) => t.Assembly == s_Engine || ((t.Attributes & TypeAttributes.Serializable) != 0 && !IsSystem(t));

    static bool Serialisable(Type t)
    {
        if (t.IsArray) return t.GetArrayRank() == 1 && Element(t.GetElementType());
        if (IsList(t)) return Element(t.GetGenericArguments()[0]);
        return Element(t);
    }

    static bool Element(Type t) =>
        t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
        || (!t.IsArray && !IsList(t) && !typeof(Delegate).IsAssignableFrom(t) && !t.IsInterface
            && Copyable(t));

    static object Value(object v, Dictionary<object, object> map)
    {
        // A null field of a [Serializable] class type stays null in the copy here, whereas Unity's
        // serialiser fills such a field with a new instance.
        if (v == null) return null;
        if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
        var t = v.GetType();
        if (t.IsValueType || v is string) return v;
        if (v is Delegate) return Skip;
        // A plain serialisable object reached twice from the copied fields maps to one shared copy
        // here, while Unity's serialiser, which stores such objects inline, gives each reference
        // its own copy.
        if (map.TryGetValue(v, out var done)) return done;
        if (v is Array a)
        {
            if (a.Rank != 1) return Skip;
            var c = Array.CreateInstance(t.GetElementType(), a.Length);
            map[v] = c;
            for (int i = 0; i < a.Length; i++) { var e = Value(a.GetValue(i), map); if (e == Skip) return Skip; c.SetValue(e, i); }
            return c;
        }
        if (IsList(t))
        {
            var c = (IList)Activator.CreateInstance(t);
            map[v] = c;
            foreach (var item in (IList)v) { var e = Value(item, map); if (e == Skip) return Skip; c.Add(e); }
            return c;
        }
        if (Copyable(t))
        {
            var c = Create(t);
            map[v] = c;
            CopyFields(v, c, map);
            return c;
        }
        return Skip;
    }
}
