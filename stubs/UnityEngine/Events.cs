// Stand-in for the Unity engine, written for this project (not Unity): UnityEvent and UnityAction.
using System;

namespace UnityEngine.Events;

public delegate void UnityAction();
public delegate void UnityAction<T0>(T0 arg0);
public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

// Runtime listeners only (they are not copied by Instantiate, as in Unity).
[Serializable]
public class UnityEvent
{
    UnityAction calls;
    public void AddListener(UnityAction call) => calls += call;
    public void Invoke() => calls?.Invoke();
}
