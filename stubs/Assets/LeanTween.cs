// Stand-in written for this project, standing in for the LeanTween asset (not its source):
// only the members the game calls, written from the callers. Tweens run on frames, driven by a
// hidden runner object whose Update advances them by Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    linear, easeOutQuad, easeInQuint, easeOutSine, easeOutBounce
}

/// <summary>A path through its points in order (Catmull-Rom), ending exactly on the last point.</summary>
public class LTSpline
{
    public Vector3[] pts;

    public LTSpline(params Vector3[] pts) { this.pts = pts ?? new Vector3[0]; }

    /// <summary>
    /// In LeanTween, LTSpline treats its first and last points as control points that the path does
    /// not pass through. This stub instead runs through every point, starting exactly on the first
    /// one.
    /// </summary>
    public Vector3 point(float ratio)
    {
        int n = pts.Length;
        if (n == 0) return new Vector3(0f, 0f, 0f);
        if (n == 1 || ratio <= 0f) return pts[0];
        if (ratio >= 1f) return pts[n - 1];
        float f = ratio * (n - 1);
        int i = Math.Min((int)f, n - 2);
        float t = f - i;
        Vector3 p0 = pts[Math.Max(i - 1, 0)], p1 = pts[i], p2 = pts[i + 1], p3 = pts[Math.Min(i + 2, n - 1)];
        float t2 = t * t, t3 = t2 * t;
        return (p1 * 2f + (p2 - p0) * t + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * t2 + (p1 * 3f - p0 - p2 * 3f + p3) * t3) * 0.5f;
    }
}

public class LTDescr
{
    internal enum Kind { Move, MoveSpline, MoveLocalY, MoveLocalZ, Rotate, RotateLocal, RotateY, Scale, Call }

    internal GameObject go;
    internal bool hasObject;
    internal Kind kind;
    internal Vector3 to, from;
    internal LTSpline spline;
    internal float time, delay, elapsed;
    internal bool started, done;
    internal LeanTweenType ease = LeanTweenType.linear;
    internal AnimationCurve curve;
    internal Action onComplete;

    public LTDescr setDelay(float delay) { this.delay = delay; return this; }
    public LTDescr setEase(LeanTweenType ease) { this.ease = ease; curve = null; return this; }
    public LTDescr setCurve(AnimationCurve curve) { this.curve = curve; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }

    // Advances by dt; returns true when the tween is finished and must be dropped.
    internal bool Step(float dt)
    {
        if (hasObject && go == null) return true;
        if (!started)
        {
            delay -= dt;
            if (delay > 0f) return false;
            dt = -delay;
            started = true;
            if (hasObject) from = Read();
        }
        elapsed += dt;
        float p = time <= 0f ? 1f : Math.Clamp(elapsed / time, 0f, 1f);
        if (p >= 1f)
        {
            if (hasObject) Apply(1f, true);
            done = true;
            onComplete?.Invoke();
            return true;
        }
        if (hasObject) Apply(curve != null ? curve.Evaluate(p) : LeanTween.Ease(ease, p), false);
        return false;
    }

    Vector3 Read()
    {
        Transform tr = go.transform;
        switch (kind)
        {
            case Kind.Move: return tr.position;
            case Kind.MoveLocalY: case Kind.MoveLocalZ: return tr.localPosition;
            case Kind.RotateLocal: return tr.localEulerAngles;
            case Kind.Rotate: case Kind.RotateY: return tr.eulerAngles;
            case Kind.Scale: return tr.localScale;
            default: return new Vector3(0f, 0f, 0f);
        }
    }

    static float Lerp(float a, float b, float f) => a + (b - a) * f;

    // Moves an angle target to within 180 degrees of the start, so the turn takes the short way.
    static float Near(float from, float to)
    {
        float d = (to - from) % 360f;
        if (d > 180f) d -= 360f; else if (d < -180f) d += 360f;
        return from + d;
    }

    void Apply(float f, bool end)
    {
        Transform tr = go.transform;
        Vector3 v;
        switch (kind)
        {
            case Kind.Move: tr.position = end ? to : from + (to - from) * f; break;
            case Kind.MoveSpline: tr.position = spline.point(end ? 1f : f); break;
            case Kind.MoveLocalY: v = tr.localPosition; tr.localPosition = new Vector3(v.x, end ? to.y : Lerp(from.y, to.y, f), v.z); break;
            case Kind.MoveLocalZ: v = tr.localPosition; tr.localPosition = new Vector3(v.x, v.y, end ? to.z : Lerp(from.z, to.z, f)); break;
            case Kind.Rotate:
            case Kind.RotateLocal:
                v = end ? to : new Vector3(Lerp(from.x, Near(from.x, to.x), f), Lerp(from.y, Near(from.y, to.y), f), Lerp(from.z, Near(from.z, to.z), f));
                if (kind == Kind.Rotate) tr.eulerAngles = v; else tr.localEulerAngles = v;
                break;
            case Kind.RotateY: v = tr.eulerAngles; tr.eulerAngles = new Vector3(v.x, end ? to.y : Lerp(from.y, Near(from.y, to.y), f), v.z); break;
            case Kind.Scale: tr.localScale = end ? to : from + (to - from) * f; break;
        }
    }
}

/// <summary>Tweens appended run one after the other.</summary>
public class LTSeq
{
    float total;

    public LTSeq append(LTDescr tween)
    {
        if (tween == null) return this;
        tween.delay += total;
        total = tween.delay + tween.time;
        return this;
    }
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();
    static LeanTweenRunner runner;

    // Tweens belong to the world their runner lives in: once it is gone (world reset), so are they.
    static bool Live()
    {
        if (runner == null) tweens.Clear();
        return runner != null;
    }

    static LTDescr Add(GameObject go, LTDescr.Kind kind, Vector3 to, float time)
    {
        if (!Live())
        {
            var host = new GameObject("~LeanTween");
            UnityEngine.Object.DontDestroyOnLoad(host);
            runner = host.AddComponent<LeanTweenRunner>();
        }
        var d = new LTDescr { go = go, hasObject = kind != LTDescr.Kind.Call, kind = kind, to = to, time = time };
        tweens.Add(d);
        return d;
    }

    public static LTDescr move(GameObject go, Vector3 to, float time) => Add(go, LTDescr.Kind.Move, to, time);

    public static LTDescr move(GameObject go, LTSpline spline, float time)
    {
        LTDescr d = Add(go, LTDescr.Kind.MoveSpline, new Vector3(0f, 0f, 0f), time);
        d.spline = spline;
        return d;
    }

    public static LTDescr moveLocalY(GameObject go, float to, float time) => Add(go, LTDescr.Kind.MoveLocalY, new Vector3(0f, to, 0f), time);
    public static LTDescr moveLocalZ(GameObject go, float to, float time) => Add(go, LTDescr.Kind.MoveLocalZ, new Vector3(0f, 0f, to), time);
    public static LTDescr rotate(GameObject go, Vector3 to, float time) => Add(go, LTDescr.Kind.Rotate, to, time);
    public static LTDescr rotateLocal(GameObject go, Vector3 to, float time) => Add(go, LTDescr.Kind.RotateLocal, to, time);
    public static LTDescr rotateY(GameObject go, float to, float time) => Add(go, LTDescr.Kind.RotateY, new Vector3(0f, to, 0f), time);
    public static LTDescr scale(GameObject go, Vector3 to, float time) => Add(go, LTDescr.Kind.Scale, to, time);

    public static LTDescr delayedCall(float delay, Action callback)
    {
        LTDescr d = Add(null, LTDescr.Kind.Call, new Vector3(0f, 0f, 0f), 0f);
        d.delay = delay;
        d.onComplete = callback;
        return d;
    }

    public static LTSeq sequence() => new LTSeq();

    public static void cancel(GameObject go)
    {
        if ((object)go == null || !Live()) return;
        tweens.RemoveAll(t => t.hasObject && ReferenceEquals(t.go, go));
    }

    public static bool isTweening(GameObject go)
    {
        if (go == null || !Live()) return false;
        foreach (LTDescr t in tweens)
            if (!t.done && t.hasObject && ReferenceEquals(t.go, go)) return true;
        return false;
    }

    internal static void Tick(float dt)
    {
        foreach (LTDescr t in tweens.ToArray())
        {
            if (!tweens.Contains(t)) continue; // cancelled by an earlier tween's onComplete
            if (t.Step(dt)) tweens.Remove(t);
        }
    }

    internal static float Ease(LeanTweenType type, float t)
    {
        float u = 1f - t;
        switch (type)
        {
            case LeanTweenType.easeOutQuad: return 1f - u * u;
            case LeanTweenType.easeInQuint: return t * t * t * t * t;
            case LeanTweenType.easeOutSine: return MathF.Sin(t * MathF.PI / 2f);
            case LeanTweenType.easeOutBounce:
                // Four falling arcs of shrinking height, each a parabola touching 1.
                if (t < 1f / 2.75f) return 7.5625f * t * t;
                if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
            default: return t;
        }
    }
}

/// <summary>Carried by the hidden "~LeanTween" object; advances every tween each frame.</summary>
public class LeanTweenRunner : MonoBehaviour
{
    private void Update() => LeanTween.Tick(Time.deltaTime);
}
