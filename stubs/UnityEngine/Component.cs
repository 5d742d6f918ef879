// A plain stand-in for part of the Unity engine (Component, Behaviour, MonoBehaviour, coroutines), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Component : Object
{
    [NonSerialized] internal GameObject m_GameObject;

    public GameObject gameObject => m_GameObject;
    public Transform transform => m_GameObject?.m_Transform;
    public string tag { get => m_GameObject.tag; set => m_GameObject.tag = value; }
    public bool CompareTag(string t) => m_GameObject.CompareTag(t);

    public T GetComponent<T>() => m_GameObject.GetComponent<T>();
    public Component GetComponent(Type type) => m_GameObject.GetComponent(type);
    public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
    public T GetComponentInChildren<T>(bool includeInactive = false) => m_GameObject.GetComponentInChildren<T>(includeInactive);
    public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
    public T GetComponentInParent<T>(bool includeInactive = false) => m_GameObject.GetComponentInParent<T>(includeInactive);
}

public class Behaviour : Component
{
    bool m_Enabled = true;

    public bool enabled
    {
        get => m_Enabled;
        set { if (m_Enabled == value) return; m_Enabled = value; Engine.EnabledChanged(this); }
    }

    public bool isActiveAndEnabled => m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy;
}

public class MonoBehaviour : Behaviour
{
    [NonSerialized] internal bool m_Awoken, m_EnabledState, m_Started;

    public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    public Coroutine StartCoroutine(string methodName)
    {
        var m = Engine.Message(GetType(), methodName, 0) ?? throw new MissingMethodException(GetType().Name, methodName);
        var co = Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null));
        if (co != null) co.m_Method = methodName;
        return co;
    }
    public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, c => c.m_Root == routine);
    public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(this, c => c == routine);
    public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, c => c.m_Method == methodName);
    public void StopAllCoroutines() => Engine.StopCoroutines(this, c => true);

    public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time, 0f);
    public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Invoke(this, methodName, time, repeatRate);
    public void CancelInvoke() => Engine.CancelInvoke(this, null);
    public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
    public bool IsInvoking() => Engine.IsInvoking(this, null);
    public bool IsInvoking(string methodName) => Engine.IsInvoking(this, methodName);

    public static void print(object message) => Debug.Log(message);
}

public class YieldInstruction { }

public sealed class WaitForSeconds : YieldInstruction
{
    internal readonly float m_Seconds;
    public WaitForSeconds(float seconds) { m_Seconds = seconds; }
}

public sealed class WaitForEndOfFrame : YieldInstruction { }
public sealed class WaitForFixedUpdate : YieldInstruction { }

// A running coroutine: a stack of nested enumerators and what it waits for.
public sealed class Coroutine : YieldInstruction
{
    internal readonly MonoBehaviour m_Owner;
    internal readonly IEnumerator m_Root;
    internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
    internal string m_Method;
    internal bool m_Done;
    internal int m_Frame;
    internal double m_Until;
    internal Coroutine m_WaitFor;

    internal Coroutine(MonoBehaviour owner, IEnumerator root) { m_Owner = owner; m_Root = root; m_Stack.Push(root); }
}

public abstract class CustomYieldInstruction : IEnumerator
{
    public abstract bool keepWaiting { get; }
    public object Current => null;
    public bool MoveNext() => keepWaiting;
    public virtual void Reset() { }
}

public sealed class WaitUntil : CustomYieldInstruction
{
    readonly Func<bool> m_Predicate;
    public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
    public override bool keepWaiting => !m_Predicate();
}
