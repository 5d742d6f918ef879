// A plain stand-in for part of the Unity engine (UnityEngine.Events), written for this project.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events;

public delegate void UnityAction();

// Runtime listeners only (Unity's persistent calls are the scene's; here the host wires listeners in code).
[Serializable]
public class UnityEvent
{
    List<UnityAction> m_Calls = new List<UnityAction>();

    public void AddListener(UnityAction call) { if (call != null) m_Calls.Add(call); }
    public void Invoke() { foreach (UnityAction call in m_Calls.ToArray()) call(); }
}
