// Stand-in for the Unity engine, written for this project (not Unity): GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public sealed class GameObject : Object
{
    internal readonly List<Component> comps = new();
    internal Transform tr;
    internal bool activeSelfField = true;
    internal bool assetRoot, keep, destroying;  // prefab asset root; kept across scene loads
    string tagField = "Untagged";

    public GameObject() : this("New Game Object") { }
    public GameObject(string name) : this(name, false) { }
    public GameObject(string name, params Type[] components) : this(name, false)
    {
        foreach (var t in components)
            if (t == typeof(RectTransform)) World.EnsureRect(this);
            else if (t != typeof(Transform)) AddComponent(t);
    }
    internal GameObject(string name, bool rect)
    {
        this.name = name;
        tr = rect ? new RectTransform() : new Transform();
        tr.go = this;
        comps.Add(tr);
        World.Register(this);
    }

    public Transform transform => tr;
    public GameObject gameObject => this;
    /// <summary>
    /// Any tag is accepted and null gives Untagged; Unity throws when the tag is not defined in the
    /// project's tag list.
    /// </summary>
    public string tag { get => tagField; set => tagField = value ?? "Untagged"; }
    /// <summary>
    /// An undefined tag just gives false here; Unity also logs an error for it.
    /// </summary>
    public bool CompareTag(string t) => tagField == t;
    public bool activeSelf => activeSelfField;
    public bool activeInHierarchy => !destroyed && activeSelfField && (tr.parent is null || tr.parent.go.activeInHierarchy);
    internal bool IsAsset => tr.root.go.assetRoot;

    public void SetActive(bool value)
    {
        if (activeSelfField == value) return;
        activeSelfField = value;
        World.RefreshTree(this);
    }

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
    public Component AddComponent(Type type)
    {
        if (typeof(Transform).IsAssignableFrom(type))
        {
            if (type == typeof(RectTransform)) World.EnsureRect(this);
            return tr;
        }
        if (World.NeedsRect(type)) World.EnsureRect(this);
        var c = (Component)Activator.CreateInstance(type, true);
        World.Attach(this, c);
        World.Refresh(c);
        return c;
    }

    public T GetComponent<T>()
    {
        foreach (var c in comps) if (c is T t && !c.destroyed) return t;
        return default;
    }
    public Component GetComponent(Type type)
    {
        foreach (var c in comps) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
        return null;
    }
    public T[] GetComponents<T>()
    {
        var l = new List<T>();
        foreach (var c in comps) if (c is T t && !c.destroyed) l.Add(t);
        return l.ToArray();
    }

    // Self first, then the children depth-first; inactive objects only when asked.
    public T GetComponentInChildren<T>(bool includeInactive = false)
    {
        if (!includeInactive && !activeInHierarchy) return default;
        var own = GetComponent<T>();
        if (own != null) return own;
        foreach (var child in tr.children.ToArray())
        {
            var r = child.go.GetComponentInChildren<T>(includeInactive);
            if (r != null) return r;
        }
        return default;
    }
    public T[] GetComponentsInChildren<T>(bool includeInactive = false)
    {
        var l = new List<T>();
        CollectInChildren(l, includeInactive);
        return l.ToArray();
    }
    void CollectInChildren<T>(List<T> l, bool includeInactive)
    {
        if (!includeInactive && !activeInHierarchy) return;
        l.AddRange(GetComponents<T>());
        foreach (var child in tr.children.ToArray()) child.go.CollectInChildren(l, includeInactive);
    }
    // Calls the method on every component of this object that has it (any access).
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in comps.ToArray())
            if (!c.destroyed) World.Send(c, methodName, value, value != null);
    }

}
