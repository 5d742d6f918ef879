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

    public T GetComponent<T>() => m_GameObject.GetComponent<T>();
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
    public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, c => c.m_Root == routine);

    public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
}

public class YieldInstruction { }

public sealed class WaitForSeconds : YieldInstruction
{
    internal readonly float m_Seconds;
    public WaitForSeconds(float seconds) { m_Seconds = seconds; }
}

// A running coroutine: a stack of nested enumerators and what it waits for.
public sealed class Coroutine : YieldInstruction
{
    internal readonly MonoBehaviour m_Owner;
    internal readonly IEnumerator m_Root;
    internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
    internal bool m_Done;
    internal int m_Frame;
    internal double m_Until;
    internal Coroutine m_WaitFor;

    internal Coroutine(MonoBehaviour owner, IEnumerator root) { m_Owner = owner; m_Root = root; m_Stack.Push(root); }
}
