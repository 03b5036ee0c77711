// Stand-in for the Unity engine, written for this project (not Unity): Transform and
// RectTransform. World values are composed through the parents (rotation and scale included).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component, IEnumerable
{
    internal Transform parentField;
    internal readonly List<Transform> children = new();
    internal Vector3 localPos;
    internal Quaternion localRot = Quaternion.identity;
    internal Vector3 localScl = Vector3.one;

    internal Transform() { }

    public Transform parent { get => parentField; set => SetParent(value, true); }
    public Transform root => parentField is null ? this : parentField.root;
    public int childCount => children.Count;
    public Transform GetChild(int index) => children[index];
    /// <summary>
    /// This walks a copy of the child list taken when the loop starts; Unity's enumerator reads the
    /// live children by index.
    /// </summary>
    public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    public bool IsChildOf(Transform p) { for (var t = this; t is not null; t = t.parentField) if (t == p) return true; return false; }
    // Child by name, or a path of names separated by '/'.
    public Transform Find(string n)
    {
        Transform cur = this;
        foreach (var part in n.Split('/'))
        {
            Transform next = null;
            foreach (var c in cur.children) if (c.go.name == part) { next = c; break; }
            if (next is null) return null;
            cur = next;
        }
        return cur;
    }

    public void SetParent(Transform p, bool worldPositionStays = true)
    {
        if (p is not null && p.IsChildOf(this)) return;
        Vector3 pos = position, scl = lossyScale; Quaternion rot = rotation;
        SetParentRaw(p);
        if (worldPositionStays)
        {
            position = pos; rotation = rot;
            Vector3 ps = p is null ? Vector3.one : p.lossyScale;
            localScl = new Vector3(Div(scl.x, ps.x), Div(scl.y, ps.y), Div(scl.z, ps.z));
        }
        World.RefreshTree(go);
    }
    internal void SetParentRaw(Transform p)
    {
        parentField?.children.Remove(this);
        parentField = p;
        p?.children.Add(this);
    }
    static float Div(float a, float b) => b == 0f ? a : a / b;

    public Vector3 localPosition { get => localPos; set => localPos = value; }
    public Quaternion localRotation { get => localRot; set => localRot = value.normalized; }
    public Vector3 localScale { get => localScl; set => localScl = value; }
    public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }

    public Vector3 position
    {
        get => parentField is null ? localPos : parentField.TransformPoint(localPos);
        set => localPos = parentField is null ? value : parentField.InverseTransformPoint(value);
    }
    public Quaternion rotation
    {
        get => parentField is null ? localRot : parentField.rotation * localRot;
        set => localRot = (parentField is null ? value : Quaternion.Inverse(parentField.rotation) * value).normalized;
    }
    public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
    /// <summary>
    /// This is the plain axis-by-axis product of the local scales, with rotations ignored; Unity
    /// derives lossyScale from the world matrix, so the two differ for a rotated child under a
    /// non-uniformly scaled parent.
    /// </summary>
    public Vector3 lossyScale => parentField is null ? localScl : Vector3.Scale(parentField.lossyScale, localScl);

    public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }
    public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
    /// <summary>
    /// The setter uses FromToRotation, which can leave a roll about the new axis; Unity sets the
    /// rotation from Quaternion.LookRotation(value).
    /// </summary>
    public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.FromToRotation(Vector3.forward, value); }

    public Vector3 TransformPoint(Vector3 p)
    {
        Vector3 v = localRot * Vector3.Scale(localScl, p) + localPos;
        return parentField is null ? v : parentField.TransformPoint(v);
    }
    public Vector3 InverseTransformPoint(Vector3 p)
    {
        Vector3 q = (parentField is null ? p : parentField.InverseTransformPoint(p)) - localPos;
        q = Quaternion.Inverse(localRot) * q;
        return new Vector3(Div(q.x, localScl.x), Div(q.y, localScl.y), Div(q.z, localScl.z));
    }
    // Copies the local values (and the rect values of a RectTransform) onto another transform.
    internal virtual void CopyLocalTo(Transform t) { t.localPos = localPos; t.localRot = localRot; t.localScl = localScl; }
}

// anchoredPosition is read and written through localPosition (anchors at the parent's centre).
public sealed class RectTransform : Transform
{
    internal RectTransform() { }
    public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
    public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
    public Vector2 anchoredPosition
    {
        get => new Vector2(localPos.x, localPos.y);
        set => localPos = new Vector3(value.x, value.y, localPos.z);
    }
    public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);
    internal override void CopyLocalTo(Transform t)
    {
        base.CopyLocalTo(t);
        if (t is RectTransform r) { r.sizeDelta = sizeDelta; r.pivot = pivot; }
    }
}
