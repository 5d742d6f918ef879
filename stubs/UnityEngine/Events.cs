// A plain stand-in for part of the Unity engine (UnityEngine.Events), written for this project.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events;

public delegate void UnityAction();
public delegate void UnityAction<T0>(T0 arg0);
public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

[Serializable]
public abstract class UnityEventBase
{
    // Runtime listeners only (Unity's persistent calls are the scene's; here the host wires listeners in code).
    public abstract void RemoveAllListeners();
    public int GetPersistentEventCount() => 0;
}

[Serializable]
public class UnityEvent : UnityEventBase
{
    List<UnityAction> m_Calls = new List<UnityAction>();

    public void AddListener(UnityAction call) { if (call != null) m_Calls.Add(call); }
    public void RemoveListener(UnityAction call) { m_Calls.Remove(call); }
    public override void RemoveAllListeners() { m_Calls.Clear(); }
    public void Invoke() { foreach (UnityAction call in m_Calls.ToArray()) call(); }
}

[Serializable]
public class UnityEvent<T0> : UnityEventBase
{
    List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();

    public void AddListener(UnityAction<T0> call) { if (call != null) m_Calls.Add(call); }
    public void RemoveListener(UnityAction<T0> call) { m_Calls.Remove(call); }
    public override void RemoveAllListeners() { m_Calls.Clear(); }
    public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in m_Calls.ToArray()) call(arg0); }
}
