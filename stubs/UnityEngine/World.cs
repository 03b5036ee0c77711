// Stand-in for the Unity engine, written for this project (not Unity): the world behind the
// object model: messages, coroutines, destruction, Instantiate's deep copy, scene unloads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine;

internal static class World
{
    internal static readonly List<GameObject> objects = new();
    static readonly List<Component> components = new(), pendingStart = new();
    static readonly List<Object> pendingDestroy = new();
    static readonly List<Coroutine> coroutines = new();
    static readonly Dictionary<(Type, string, int), MethodInfo> methods = new();
    static readonly Dictionary<Type, int> orders = new();
    static bool anyOrdered;
    static int batch;
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    internal static void Register(GameObject g) => objects.Add(g);
    internal static void Attach(GameObject g, Component c)
    {
        c.go = g;
        g.comps.Add(c);
        components.Add(c);
        anyOrdered |= Order(c) != 0;
    }

    // DefaultExecutionOrder: sorts Start/Update phases and the wake-up of an Instantiate.
    static int Order(Component c)
    {
        var t = c.GetType();
        if (!orders.TryGetValue(t, out int o)) orders[t] = o = t.GetCustomAttribute<DefaultExecutionOrder>(true)?.order ?? 0;
        return o;
    }
    static IEnumerable<Component> Ordered(IEnumerable<Component> a) => anyOrdered ? a.OrderBy(Order).ToArray() : a.ToArray();

    internal static bool NeedsRect(Type t) =>
        typeof(UI.Graphic).IsAssignableFrom(t) || typeof(CanvasGroup).IsAssignableFrom(t) || typeof(UI.ScrollRect).IsAssignableFrom(t);

    // Swaps the object's Transform for a RectTransform keeping parent, children and local values.
    internal static void EnsureRect(GameObject g)
    {
        var old = g.tr;
        if (old is RectTransform) return;
        var r = new RectTransform { go = g, parentField = old.parentField };
        old.CopyLocalTo(r);
        if (old.parentField is not null) { var l = old.parentField.children; l[l.IndexOf(old)] = r; }
        foreach (var ch in old.children) { ch.parentField = r; r.children.Add(ch); }
        old.children.Clear();
        old.parentField = null;
        old.destroyed = true;
        g.comps[g.comps.IndexOf(old)] = g.tr = r;
    }

    // ---- messages (found by name whatever their access, inherited ones included) ----

    static MethodInfo Method(Type t, string name, int argc)
    {
        if (methods.TryGetValue((t, name, argc), out var found)) return found;
        for (var x = t; found == null && x != null && x != typeof(Object); x = x.BaseType)
            found = x.GetMethods(All).FirstOrDefault(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == argc);
        return methods[(t, name, argc)] = found;
    }

    static void Call(Component c, string name) { var m = Method(c.GetType(), name, 0); if (m != null) Invoke(c, m, null); }

    internal static void Send(Component c, string name, object value, bool hasArg)
    {
        var t = c.GetType();
        var m = hasArg ? Method(t, name, 1) ?? Method(t, name, 0) : Method(t, name, 0) ?? Method(t, name, 1);
        if (m == null) return;
        var ps = m.GetParameters();
        Invoke(c, m, ps.Length == 0 ? null : new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
    }

    static void Invoke(Component c, MethodInfo m, object[] args)
    {
        // Any message that returns an IEnumerator is started as a coroutine here, Awake and Update
        // included; Unity does this only for some messages, such as Start, and reports an Update
        // declared that way as an error.
        try { if (m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e); }
        catch (Exception ex) { Report(ex); }
    }

    static void Report(Exception e) { StandIn.Errors.Add(e); Debug.LogException(e); }

    // Brings a component's messages in line with its object: Awake once when first alive on an
    // active object, then OnEnable/OnDisable as it becomes active-and-enabled or stops being so.
    internal static void Refresh(Component c)
    {
        var g = c.go;
        if (c.destroyed || c.destroying || g is null) return;
        bool active = !g.destroyed && !g.destroying && g.activeInHierarchy && !g.IsAsset;
        if (active && !c.awoken)
        {
            c.awoken = true;
            Call(c, "Awake");
            if (c.destroyed || c.destroying || g.destroyed || g.destroying) return;
            active = g.activeInHierarchy && !g.IsAsset;
        }
        bool en = active && (c is not Behaviour b || b.enabledField);
        if (en && !c.live)
        {
            c.live = true;
            if (!c.started && !c.startQueued) { c.startQueued = true; pendingStart.Add(c); }
            Call(c, "OnEnable");
        }
        else if (!en && c.live)
        {
            c.live = false;
            Call(c, "OnDisable");
            if (!active && c is MonoBehaviour m) StopCoroutines(m);
        }
    }

    internal static void RefreshTree(GameObject g) { foreach (var c in Tree(g).SelectMany(o => o.comps).ToArray()) Refresh(c); }

    static List<GameObject> Tree(GameObject g, List<GameObject> l = null)
    {
        (l ??= new List<GameObject>()).Add(g);
        foreach (var ch in g.tr.children) Tree(ch.go, l);
        return l;
    }

    internal static void RunStarts()
    {
        for (bool any = true; any;)
        {
            any = false;
            foreach (var c in Ordered(pendingStart))
            {
                if (c.destroyed || c.started) pendingStart.Remove(c);
                if (c.destroyed || c.started || !c.live) continue;  // a disabled one waits
                c.started = any = true;
                pendingStart.Remove(c);
                Call(c, "Start");
            }
        }
    }

    internal static void Phase(string name)
    {
        foreach (var c in Ordered(components))
            if (c.live && c.started && !c.destroyed) Call(c, name);
    }

    // ---- coroutines ----

    internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e)
    {
        var co = new Coroutine { owner = owner };
        co.stack.Push(e);
        coroutines.Add(co);
        Step(co);
        return co;
    }

    // Runs to the next yield; nested enumerators run inside, a Coroutine is waited for.
    static void Step(Coroutine co)
    {
        co.lastFrame = Time.frameCount;
        co.wait = Coroutine.Wait.Frame;
        while (!co.done && co.stack.Count > 0)
        {
            var e = co.stack.Peek();
            bool moved;
            try { moved = e.MoveNext(); }
            catch (Exception ex) { Report(ex); break; }
            if (!moved) { co.stack.Pop(); continue; }
            switch (e.Current)
            {
                case IEnumerator inner: co.stack.Push(inner); continue;
                case Coroutine other: co.wait = Coroutine.Wait.Other; co.other = other; return;
                case WaitForSeconds w: co.wait = Coroutine.Wait.Seconds; co.resumeAt = Time.timeD + w.seconds; return;
                default: return;  // null and anything else: next frame
            }
        }
        co.done = true;
        coroutines.Remove(co);
    }

    internal static void RunCoroutines()
    {
        foreach (var co in coroutines.ToArray())
        {
            if (co.done || !co.owner.Alive || !co.owner.go.activeInHierarchy) { co.done = true; coroutines.Remove(co); }
            else if (co.lastFrame != Time.frameCount && (co.wait != Coroutine.Wait.Seconds || Time.timeD + 1e-5 >= co.resumeAt)
                && (co.wait != Coroutine.Wait.Other || co.other.done))
                Step(co);
        }
    }

    internal static void StopCoroutines(MonoBehaviour m)
    {
        foreach (var co in coroutines.ToArray())
            if (ReferenceEquals(co.owner, m)) { co.done = true; coroutines.Remove(co); }
    }

    // ---- destruction: at the end of the frame inside StandIn.Frame, at once outside it ----

    internal static void Destroy(Object obj)
    {
        if (obj is null || obj.destroyed) return;
        if (!StandIn.InFrame) DestroyNow(obj);
        else if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
    }

    internal static void DestroyNow(Object obj)
    {
        if (obj is GameObject g) DestroyTree(g);
        else if (obj is Transform) Debug.LogError("Destroying the Transform component is not permitted; destroy the GameObject instead.");
        else if (obj is Component c && !c.destroyed && !c.destroying)
        {
            c.destroying = true;
            if (c.live) { c.live = false; Call(c, "OnDisable"); }
            if (c.awoken) Call(c, "OnDestroy");
            Gone(c);
            c.go.comps.Remove(c);
        }
        else obj.destroyed = true;
        if (batch == 0) Compact();
    }

    static void Gone(Component c) { c.destroyed = true; if (c is MonoBehaviour m) StopCoroutines(m); }

    // OnDisable then OnDestroy over the whole hierarchy, then all of it is destroyed.
    static void DestroyTree(GameObject root)
    {
        if (root.destroyed || root.destroying) return;
        var all = Tree(root);
        var comps = all.SelectMany(g => g.comps).ToArray();
        foreach (var g in all) g.destroying = true;
        foreach (var c in comps) c.destroying = true;
        foreach (var c in comps) if (c.live) { c.live = false; Call(c, "OnDisable"); }
        foreach (var c in comps) if (c.awoken) Call(c, "OnDestroy");
        root.tr.SetParentRaw(null);
        foreach (var g in all) { g.destroyed = true; g.comps.ForEach(Gone); }
    }

    static void Compact()
    {
        objects.RemoveAll(g => g.destroyed);
        components.RemoveAll(c => c.destroyed);
        pendingStart.RemoveAll(c => c.destroyed);
    }

    static void Batch(Action a) { batch++; try { a(); } finally { batch--; Compact(); } }

    internal static void EndOfFrame() => Batch(() =>
    {
        for (int pass = 0; pass < 100; pass++)
        {
            var now = pendingDestroy.ToList();
            pendingDestroy.Clear();
            if (now.Count == 0) break;
            foreach (var o in now) if (!o.destroyed) DestroyNow(o);
        }
    });

    // Destroys every live root object not kept with DontDestroyOnLoad (prefab assets stay).
    internal static void UnloadScene() => Batch(() =>
    {
        // SceneManager.LoadScene calls this directly, so the scene empties at once; Unity
        // completes a LoadScene in the next frame.
        foreach (var g in objects.ToArray())
            if (!g.destroyed && g.tr.parentField is null && !g.keep && !g.assetRoot) DestroyNow(g);
    });

    internal static void DestroyAll()
    {
        Batch(() => { foreach (var g in objects.ToArray()) if (!g.destroyed && g.tr.parentField is null) DestroyNow(g); });
        objects.Clear(); components.Clear(); pendingStart.Clear(); pendingDestroy.Clear(); coroutines.Clear();
    }

    internal static List<Object> FindAll(Type t)
    {
        var r = new List<Object>();
        foreach (var g in objects)
            if (!g.destroyed && !g.IsAsset && g.activeInHierarchy)
            {
                if (t.IsInstanceOfType(g)) r.Add(g);
                r.AddRange(g.comps.Where(c => !c.destroyed && t.IsInstanceOfType(c)));
            }
        return r;
    }

    // ---- Instantiate: a deep copy of the hierarchy, then Awake/OnEnable on the copy ----

    internal static Object Clone(Object original, Transform parent, bool placed, Vector3 pos, Quaternion rot)
    {
        if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
        GameObject src = original as GameObject ?? (original as Component)?.go;
        if (src is null) return original.CloneAsset();
        var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
        var pairs = new List<(Component, Component)>();
        var root = CopyTree(src, map, pairs);
        foreach (var (a, b) in pairs) CopyFields(a, b, map, 0);
        if (parent is not null) root.tr.SetParentRaw(parent);
        if (placed) { root.tr.position = pos; root.tr.rotation = rot; }
        else if (parent is null) { root.tr.position = src.tr.position; root.tr.rotation = src.tr.rotation; }
        foreach (var c in Ordered(Tree(root).SelectMany(g => g.comps))) Refresh(c);
        return original is GameObject ? root : map[original];
    }

    static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
    {
        // Each copy, the root included, takes its source's name; Unity appends "(Clone)" to the
        // name of the instantiated root.
        var g = new GameObject(src.name, src.tr is RectTransform) { tag = src.tag, activeSelfField = src.activeSelfField };
        src.tr.CopyLocalTo(g.tr);
        map[src] = g;
        map[src.tr] = g.tr;
        foreach (var c in src.comps)
            if (c is not Transform && !c.destroyed)
            {
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(g, n);
                map[c] = n;
                pairs.Add((c, n));
            }
        foreach (var ch in src.tr.children) CopyTree(ch.go, map, pairs).tr.SetParentRaw(g.tr);
        return g;
    }

    // Serialized fields: public or [SerializeField], not [NonSerialized], static or readonly.
    // Stand-in classes marked StandInCopyAll have all their own fields copied.
    static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
    {
        for (var t = src.GetType(); t != typeof(Component) && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
        {
            bool all = t.IsDefined(typeof(StandInCopyAllAttribute), false);
            foreach (var f in t.GetFields(All))
                if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (all || f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
                    f.SetValue(dst, CopyValue(f.GetValue(src), map, depth, all));
        }
    }

    // Object references inside the copy are remapped; arrays, lists and [Serializable] plain
    // objects are copied; anything else is shared as it is.
    static object CopyValue(object v, Dictionary<Object, Object> map, int depth, bool all)
    {
        if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
        // Delegates are handed over as they are, and a null stays null; Unity's serialization
        // copies no delegate fields, and it gives a null [Serializable] class field a new object.
        if (v is null || v is string || v is Delegate) return v;
        var t = v.GetType();
        if (t.IsPrimitive || t.IsEnum) return v;
        if (v is Array a)
        {
            // A multidimensional array is copied shallowly here; Unity's serialization does not
            // copy such arrays at all.
            if (a.Rank != 1) return a.Clone();
            var n = Array.CreateInstance(t.GetElementType(), a.Length);
            for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map, depth, all), i);
            return n;
        }
        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
        {
            var l = (IList)Activator.CreateInstance(t);
            foreach (var e in (IList)v) l.Add(CopyValue(e, map, depth, all));
            return l;
        }
        if (depth < 10 && t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System"))
        {
            object n = t.IsValueType || t.GetConstructor(All & ~BindingFlags.DeclaredOnly, Type.EmptyTypes) == null
                ? RuntimeHelpers.GetUninitializedObject(t) : Activator.CreateInstance(t, true);
            CopyFields(v, n, map, depth + 1);
            return n;
        }
        // Types outside these rules, such as a Dictionary, are shared between the original and the
        // copy; under Unity the copy keeps what its own constructor set, since such fields are not
        // serialized.
        return v;
    }
}
