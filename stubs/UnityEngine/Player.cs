// A plain stand-in for part of the Unity engine (the player loop, messages, and the host API `Player`), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine;

// The host's handle on the engine: it runs frames and feeds input, as Unity's player would.
public static class Player
{
    public static Vector3 acceleration = new Vector3(0f, 0f, -1f);
    public static event Action<string> Output;
    // While true, new GameObjects (and clones) are assets: out of the scene, no messages.
    public static bool BuildingAssets { get; set; }

    internal static void Emit(string line) => Output?.Invoke(line);

    public static void Reset() => Engine.Reset();
    public static void Frame(float deltaTime = 0.02f) => Engine.Frame(deltaTime);
    public static void Wait(float seconds)
    {
        double end = Engine.s_Unscaled + seconds - 1e-6;
        while (Engine.s_Unscaled < end) Frame();
    }
    public static void Register(string path, Object asset) => Engine.Register(path, asset);
    public static void PointerDown(Vector2 world) => PointerInput.Down(world);
    public static void PointerMove(Vector2 world) => PointerInput.Move(world);
    public static void PointerUp(Vector2 world) => PointerInput.Up(world);
    public static void Tap(Vector2 world) { PointerDown(world); PointerUp(world); }
    public static void Drag(Vector2 from, Vector2 to, int steps = 10)
    {
        PointerDown(from);
        for (int i = 1; i <= steps; i++)
        {
            float k = (float)i / steps;
            PointerMove(new Vector2(from.x + (to.x - from.x) * k, from.y + (to.y - from.y) * k));
            Frame();
        }
        PointerUp(to);
    }
    public static bool Click(string name) => PointerInput.Click(name);
}

internal static class Engine
{
    internal static readonly List<GameObject> s_Objects = new List<GameObject>();
    internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
    internal static readonly Dictionary<string, Object> s_Resources = new Dictionary<string, Object>();
    internal static double s_Time, s_Unscaled;
    static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
    static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
    static readonly List<Timer> s_Timers = new List<Timer>();
    static readonly List<(Object obj, double at)> s_Destroys = new List<(Object, double)>();
    static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
    static GameObject s_DefaultCamera;
    const double Eps = 1e-6;

    sealed class Timer { public MonoBehaviour owner; public MethodInfo method; public double at; public int frame; }

    internal static void Reset()
    {
        foreach (var g in s_Objects) Kill(g);
        foreach (var o in s_Resources.Values)
        {
            if (o is GameObject g) { foreach (var x in Tree(g)) Kill(x); }
            else if ((object)o != null) o.m_Destroyed = true;
        }
        if ((object)s_DefaultCamera != null) Kill(s_DefaultCamera);
        s_DefaultCamera = null;
        s_Objects.Clear(); s_Behaviours.Clear(); s_PendingStart.Clear(); s_Coroutines.Clear(); s_Timers.Clear();
        s_Destroys.Clear(); s_Resources.Clear(); Physics2D.s_Contacts.Clear();
        s_Time = s_Unscaled = 0;
        Time.Reset(); Input.Reset(); PointerInput.Reset();
        Player.acceleration = new Vector3(0f, 0f, -1f);
        Player.BuildingAssets = false;
        PlayerPrefs.DeleteAll();
    }

    static void Kill(GameObject g)
    {
        g.m_Destroyed = true;
        g.m_InScene = false;
        foreach (var c in g.m_Components) c.m_Destroyed = true;
    }

    // Time advances first, so the time inside a frame includes its deltaTime, as in Unity.
    internal static void Frame(float dt)
    {
        Time.frameCount++;
        Time.deltaTime = dt * Time.timeScale;
        s_Time += Time.deltaTime;
        s_Unscaled += dt;
        RunStarts();
        // FixedUpdate and the physics step run exactly once per frame with the frame's scaled
        // deltaTime, unlike Unity, which runs them zero or more times per frame on a fixed time
        // step.
        Broadcast("FixedUpdate");
        Physics2D.Step(Time.deltaTime);
        Broadcast("Update");
        RunTimers();
        Broadcast("LateUpdate");
        RunDestroys();
        s_Behaviours.RemoveAll(b => b.m_Destroyed);
    }

    static void Broadcast(string message)
    {
        foreach (var mb in s_Behaviours.ToArray())
            if (mb.m_Started && !mb.m_Destroyed && mb.enabled && mb.m_GameObject.m_InScene && mb.m_GameObject.activeInHierarchy)
                Call(mb, message);
    }

    internal static void RunStarts()
    {
        for (int round = 0; round < 100 && s_PendingStart.Count > 0; round++)
        {
            bool any = false;
            foreach (var mb in s_PendingStart.ToArray())
            {
                if (mb.m_Destroyed || !mb.m_GameObject.m_InScene) { s_PendingStart.Remove(mb); continue; }
                if (mb.m_Started || !mb.enabled || !mb.m_GameObject.activeInHierarchy) continue;
                mb.m_Started = true;
                s_PendingStart.Remove(mb);
                any = true;
                if (Call(mb, "Start") is IEnumerator e) StartCoroutine(mb, e);
            }
            if (!any) break;
        }
    }

    // Messages: found by name on the most-derived class first, any visibility; only the first found is called.
    internal static MethodInfo Message(Type type, string name, int argc)
    {
        var key = (type, name, argc);
        if (s_Methods.TryGetValue(key, out var m)) return m;
        for (var t = type; m == null && t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length == argc) { m = mi; break; }
        return s_Methods[key] = m;
    }

    internal static object Call(MonoBehaviour mb, string name, object arg = null, bool hasArg = false)
    {
        var m = hasArg ? Message(mb.GetType(), name, 1) : null;
        if (m == null) { m = Message(mb.GetType(), name, 0); hasArg = false; }
        if (m == null) return null;
        // An exception thrown by a message leaves the frame unwrapped here and stops the remaining
        // calls, unlike Unity, which logs it and goes on with the other behaviours.
        return m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, hasArg ? new[] { arg } : null, null);
    }

    // Awake (once) then OnEnable, for a behaviour on an active object of the scene.
    internal static void Wake(MonoBehaviour mb)
    {
        if (!mb.m_Awoken)
        {
            mb.m_Awoken = true;
            s_PendingStart.Add(mb);
            Call(mb, "Awake");
        }
        if (!mb.m_Destroyed && mb.enabled && !mb.m_EnabledState && mb.m_GameObject.activeInHierarchy)
        {
            mb.m_EnabledState = true;
            Call(mb, "OnEnable");
        }
    }

    internal static void Activate(GameObject go)
    {
        foreach (var c in go.m_Components.ToArray())
        {
            if (!go.activeInHierarchy || go.m_Destroyed) return;
            if (c is MonoBehaviour mb && !mb.m_Destroyed && mb.m_GameObject == go) Wake(mb);
        }
        foreach (var ch in go.m_Transform.m_Children.ToArray())
            if (ch.m_GameObject.activeInHierarchy && ch.m_Parent == go.m_Transform) Activate(ch.m_GameObject);
    }

    internal static void Deactivate(GameObject go)
    {
        foreach (var c in go.m_Components.ToArray())
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb, co => true);
                Disable(mb);
            }
        foreach (var ch in go.m_Transform.m_Children.ToArray()) Deactivate(ch.m_GameObject);
    }

    internal static void EnabledChanged(Behaviour b)
    {
        if (!(b is MonoBehaviour mb) || b.m_Destroyed || b.m_GameObject == null || !b.m_GameObject.m_InScene || !b.m_GameObject.activeInHierarchy) return;
        if (mb.enabled) Wake(mb);
        else Disable(mb);
    }

    static void Disable(MonoBehaviour mb)
    {
        if (mb.m_EnabledState) { mb.m_EnabledState = false; Call(mb, "OnDisable"); }
    }

    internal static List<GameObject> Tree(GameObject root)
    {
        var r = new List<GameObject> { root };
        for (int i = 0; i < r.Count; i++) foreach (var ch in r[i].m_Transform.m_Children) r.Add(ch.m_GameObject);
        return r;
    }

    // Puts a hierarchy into the scene (then wakes it if active) or takes it out (an asset).
    internal static void Enter(GameObject root, bool inScene)
    {
        foreach (var g in Tree(root))
        {
            if (g.m_InScene == inScene) continue;
            g.m_InScene = inScene;
            if (inScene)
            {
                s_Objects.Add(g);
                foreach (var c in g.m_Components) if (c is MonoBehaviour mb) s_Behaviours.Add(mb);
                continue;
            }
            s_Objects.Remove(g);
            foreach (var c in g.m_Components)
                if (c is MonoBehaviour mb) { s_Behaviours.Remove(mb); Halt(mb); }
        }
        if (inScene && root.activeInHierarchy) Activate(root);
    }

    internal static void Reparented(GameObject go, bool wasActive)
    {
        var p = go.m_Transform.m_Parent;
        if (p != null && p.m_GameObject.m_InScene != go.m_InScene) { Enter(go, p.m_GameObject.m_InScene); return; }
        if (!go.m_InScene) return;
        bool now = go.activeInHierarchy;
        if (now && !wasActive) Activate(go);
        else if (!now && wasActive) Deactivate(go);
    }

    internal static void Register(string path, Object asset)
    {
        s_Resources[path] = asset;
        if (asset is GameObject go) Enter(go, false);
    }

    internal static Object Load(string path)
    {
        if (s_Resources.TryGetValue(path, out var o)) return o;
        foreach (var kv in s_Resources) if (string.Equals(kv.Key, path, StringComparison.OrdinalIgnoreCase)) return kv.Value;
        return null;
    }

    internal static List<Object> Find(Type type, bool includeInactive)
    {
        var r = new List<Object>();
        foreach (var g in s_Objects)
        {
            if (!includeInactive && !g.activeInHierarchy) continue;
            if (type.IsInstanceOfType(g)) r.Add(g);
            foreach (var c in g.m_Components) if (type.IsInstanceOfType(c)) r.Add(c);
        }
        return r;
    }

    // The components of type T on the scene's active objects, in scene order.
    internal static IEnumerable<T> Active<T>()
    {
        foreach (var g in s_Objects)
            if (g.activeInHierarchy)
                foreach (var c in g.m_Components) if (c is T t) yield return t;
    }

    // The scene's camera tagged MainCamera (else any camera), else a default one outside the scene.
    internal static Camera MainCamera()
    {
        Camera any = null;
        foreach (var cam in Active<Camera>())
            if (cam.enabled) { if (cam.m_GameObject.m_Tag == "MainCamera") return cam; any ??= cam; }
        // Unity's Camera.main looks only at enabled cameras tagged MainCamera and gives null when
        // there is none; here an untagged camera, or a default one made outside the scene, is
        // returned instead.
        if (any != null) return any;
        if (!Object.Alive(s_DefaultCamera))
        {
            s_DefaultCamera = new GameObject("Main Camera", false) { m_Tag = "MainCamera" };
            s_DefaultCamera.m_Transform.m_LocalPosition = new Vector3(0f, 0f, -10f);
            s_DefaultCamera.AddComponent<Camera>();
        }
        return s_DefaultCamera.GetComponent<Camera>();
    }

    // Coroutines: run at once to the first yield, then resumed after Update when what they wait for is due.
    internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
    {
        if (routine == null) throw new ArgumentNullException(nameof(routine));
        if (mb.m_Destroyed || !mb.m_GameObject.m_InScene || !mb.m_GameObject.activeInHierarchy)
        {
            Player.Emit("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
            return null;
        }
        var co = new Coroutine(mb, routine);
        s_Coroutines.Add(co);
        Step(co);
        return co;
    }

    static void Step(Coroutine co)
    {
        while (!co.m_Done)
        {
            var top = co.m_Stack.Peek();
            bool more;
            try { more = top.MoveNext(); }
            catch { co.m_Done = true; throw; }
            if (co.m_Done) return;
            if (!more)
            {
                co.m_Stack.Pop();
                if (co.m_Stack.Count == 0) co.m_Done = true;
                continue;
            }
            object y = top.Current;
            co.m_Frame = Time.frameCount;
            co.m_Until = 0;
            co.m_WaitFor = null;
            if (y is IEnumerator e) { co.m_Stack.Push(e); continue; }
            if (y is WaitForSeconds w) co.m_Until = s_Time + w.m_Seconds;
            else if (y is Coroutine c) co.m_WaitFor = c;
            // Any other yielded value, null included, resumes after the next frame's Update,
            // unlike Unity, where waiting for the fixed update or the end of the frame resumes at
            // those points.
            return;
        }
    }

    internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> which)
    {
        foreach (var co in s_Coroutines) if (ReferenceEquals(co.m_Owner, mb) && which(co)) co.m_Done = true;
    }

    internal static void Invoke(MonoBehaviour mb, string name, float delay)
    {
        var m = Message(mb.GetType(), name, 0);
        if (m == null) { Player.Emit("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called."); return; }
        if (!mb.m_Destroyed) s_Timers.Add(new Timer { owner = mb, method = m, at = s_Time + delay, frame = Time.frameCount });
    }

    internal static void CancelInvoke(MonoBehaviour mb) => s_Timers.RemoveAll(t => ReferenceEquals(t.owner, mb));

    // Due: deadline reached, and not scheduled during this same frame.
    static void RunTimers()
    {
        int frame = Time.frameCount;
        foreach (var co in s_Coroutines.ToArray())
        {
            if (co.m_Done || co.m_Frame >= frame || co.m_Until > s_Time + Eps) continue;
            if (co.m_WaitFor != null && !co.m_WaitFor.m_Done) continue;
            if (co.m_Owner.m_Destroyed || !co.m_Owner.m_GameObject.activeInHierarchy) { co.m_Done = true; continue; }
            Step(co);
        }
        s_Coroutines.RemoveAll(c => c.m_Done);
        var ready = s_Timers.FindAll(t => t.at <= s_Time + Eps && t.frame < frame);
        ready.Sort((a, b) => a.at.CompareTo(b.at));
        foreach (var t in ready)
        {
            if (!s_Timers.Contains(t)) continue;
            s_Timers.Remove(t);
            t.method.Invoke(t.owner, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    internal static void ScheduleDestroy(Object o, float t) => s_Destroys.Add((o, s_Time + t));

    static void RunDestroys()
    {
        if (s_Destroys.Count == 0) return;
        var due = s_Destroys.FindAll(d => d.at <= s_Time + Eps);
        s_Destroys.RemoveAll(d => d.at <= s_Time + Eps);
        foreach (var d in due) DestroyNow(d.obj);
    }

    internal static void DestroyNow(Object o)
    {
        if (o.m_Destroyed) return;
        if (o is GameObject go) { DestroyObject(go); return; }
        // Destroying a Transform is silently ignored here, while Unity refuses it with an error in
        // the log.
        if (o is Transform) return;
        if (!(o is Component c)) { o.m_Destroyed = true; return; }
        if (c is MonoBehaviour mb && c.m_GameObject.m_InScene)
        {
            Disable(mb);
            if (mb.m_Awoken) Call(mb, "OnDestroy");
        }
        c.m_GameObject.m_Components.Remove(c);
        Forget(c);
    }

    static void DestroyObject(GameObject go)
    {
        if (go.m_InScene && go.activeInHierarchy) Deactivate(go);
        var all = Tree(go);
        foreach (var g in all)
            if (g.m_InScene)
                foreach (var c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb && mb.m_Awoken && !mb.m_Destroyed) Call(mb, "OnDestroy");
        var p = go.m_Transform.m_Parent;
        if (p != null) { p.m_Children.Remove(go.m_Transform); go.m_Transform.m_Parent = null; }
        foreach (var g in all)
        {
            s_Objects.Remove(g);
            g.m_Destroyed = true;
            g.m_InScene = false;
            foreach (var c in g.m_Components) Forget(c);
        }
    }

    static void Forget(Component c)
    {
        c.m_Destroyed = true;
        if (c is MonoBehaviour mb) Halt(mb);
    }

    // A behaviour leaving the scene: no Start, coroutines or Invokes any more.
    static void Halt(MonoBehaviour mb)
    {
        s_PendingStart.Remove(mb);
        StopCoroutines(mb, co => true);
        CancelInvoke(mb);
    }
}
