// Stand-in for the Unity engine, written for this project (not Unity): the object model
// (Object, Component, Behaviour, MonoBehaviour). The world behind it is in World.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Object
{
    static int nextId;
    readonly int id = ++nextId;
    internal bool destroyed;
    string objName = "";

    public virtual string name { get => objName; set => objName = value; }
    internal virtual bool Alive => !destroyed;

    // A destroyed object (or a component of a destroyed GameObject) equals null, as in Unity.
    public static implicit operator bool(Object o) => o is not null && o.Alive;
    public static bool operator ==(Object a, Object b)
    {
        bool an = a is null || !a.Alive, bn = b is null || !b.Alive;
        return an || bn ? an && bn : ReferenceEquals(a, b);
    }
    public static bool operator !=(Object a, Object b) => !(a == b);
    public override bool Equals(object o) => o is null ? !Alive : ReferenceEquals(this, o);
    public override int GetHashCode() => id;
    public override string ToString() => name + " (" + GetType().FullName + ")";

    // Plain assets (Material, Texture2D, ...) are cloned member by member.
    internal virtual Object CloneAsset() { var c = (Object)MemberwiseClone(); c.destroyed = false; return c; }

    /// <summary>
    /// Outside StandIn.Frame this destroys the object at once, running its OnDisable and OnDestroy;
    /// Unity always defers Destroy until after the current frame's update loop.
    /// </summary>
    public static void Destroy(Object obj) => World.Destroy(obj);
    public static void DontDestroyOnLoad(Object target)
    {
        GameObject g = target as GameObject ?? (target as Component)?.gameObject;
        // A child object here marks its root, which keeps the whole hierarchy; Unity instead warns
        // that DontDestroyOnLoad only works for root GameObjects or components on them.
        if (g is not null) g.transform.root.gameObject.keep = true;
    }

    public static T Instantiate<T>(T original) where T : Object => (T)World.Clone(original, null, false, default, default);
    public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)World.Clone(original, parent, false, default, default);
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
        (T)World.Clone(original, null, true, position, rotation);
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object =>
        (T)World.Clone(original, parent, true, position, rotation);

    public static T FindObjectOfType<T>() where T : Object { foreach (var o in World.FindAll(typeof(T))) return (T)o; return null; }
    public static T[] FindObjectsOfType<T>() where T : Object => World.FindAll(typeof(T)).ConvertAll(o => (T)o).ToArray();
}

public class Component : Object
{
    internal GameObject go;
    internal bool awoken, started, live, startQueued, destroying;

    public GameObject gameObject => go;
    public Transform transform => go?.transform;
    public override string name { get => go?.name; set { if (go is not null) go.name = value; } }
    public string tag { get => go.tag; set => go.tag = value; }
    internal override bool Alive => !destroyed && go is not null && !go.destroyed;

    public bool CompareTag(string t) => go.CompareTag(t);
    public T GetComponent<T>() => go.GetComponent<T>();
    public T[] GetComponents<T>() => go.GetComponents<T>();
    public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
    public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
    public void SendMessage(string methodName, object value = null) => go.SendMessage(methodName, value);
}

[StandInCopyAll]
public class Behaviour : Component
{
    internal bool enabledField = true;
    public bool enabled
    {
        get => enabledField;
        set { if (enabledField == value) return; enabledField = value; World.Refresh(this); }
    }
}

public class MonoBehaviour : Behaviour
{
    // Runs the routine to its first yield at once; later steps run in the frame's coroutine phase.
    public Coroutine StartCoroutine(IEnumerator routine)
    {
        if (routine == null) throw new NullReferenceException("routine is null");
        if (!Alive || go.IsAsset || !go.activeInHierarchy)
        {
            Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
            return null;
        }
        return World.StartCoroutine(this, routine);
    }
}

// Marks a stand-in class whose own fields (public or not) are all copied by Instantiate.
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed class StandInCopyAllAttribute : Attribute { }
