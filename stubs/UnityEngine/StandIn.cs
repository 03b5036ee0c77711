// Stand-in for the Unity engine, written for this project (not Unity): the frame driver
// (StandIn, not a Unity API) and coroutine yields. The world behind them is in World.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public static class StandIn
{
    public static bool InFrame { get; private set; }
    // Exceptions thrown by messages and coroutines: logged, and the frame goes on, as in Unity.
    public static readonly List<Exception> Errors = new();
    // Scene names by build index, for SceneManager.LoadScene(string) and Scene.name.
    public static string[] SceneNames { get; set; }

    // One frame in Unity's order: Starts, FixedUpdate steps, Update, coroutines, LateUpdate,
    // destroys; then the frame's input is cleared.
    public static void Frame(float deltaTime = 1f / 60f)
    {
        if (InFrame) throw new InvalidOperationException("StandIn.Frame called while a frame runs");
        InFrame = true;
        try
        {
            Time.BeginFrame(deltaTime);
            Input.BeginFrame();
            World.RunStarts();
            for (; Time.fixedTimeD <= Time.timeD + 1e-6; Time.fixedTimeD += Time.fixedDeltaTime)
            {
                Time.inFixed = true;
                try { World.Phase("FixedUpdate"); } finally { Time.inFixed = false; }
            }
            World.Phase("Update");
            World.RunCoroutines();
            World.Phase("LateUpdate");
            World.EndOfFrame();
        }
        finally { Input.EndFrame(); InFrame = false; }
    }

    public static void Frames(int count, float deltaTime = 1f / 60f) { for (int i = 0; i < count; i++) Frame(deltaTime); }

    // Seen by Input during the next frame only.
    public static void PressMouse(int button) => Input.pendingMouse.Add(button);
    public static void PressKey(KeyCode key) => Input.pendingKeys.Add(key);

    // A new root GameObject that is an asset: it and its children get no messages, are not
    // found by FindObjectOfType and survive scene loads; Instantiate of it gives live objects.
    public static GameObject Prefab(string name) => new GameObject(name) { assetRoot = true };
    public static bool IsPrefab(GameObject g) => g is not null && g.IsAsset;

    // A new world: every object destroyed at once (kept and prefab ones too), all state cleared.
    public static void Reset()
    {
        InFrame = false;
        World.DestroyAll();
        Resources.cache.Clear();
        Input.Clear();
        Time.Reset();
        PlayerPrefs.DeleteAll();
        SceneManager.ResetState();
        Application.isEditor = false;
        Application.lastURL = null;
        Application.targetFrameRate = -1;
        Random.InitState(0);
        RenderSettings.Reset();
        Errors.Clear();
    }
}

public class YieldInstruction { }
public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

// Waited on as a nested enumerator: MoveNext is keepWaiting.
public abstract class CustomYieldInstruction : IEnumerator
{
    public abstract bool keepWaiting { get; }
    public object Current => null;
    public bool MoveNext() => keepWaiting;
    public virtual void Reset() { }
}

// Unscaled time; the wait starts when it is first checked (at the yield).
public class WaitForSecondsRealtime : CustomYieldInstruction
{
    float until = -1f;
    public float waitTime { get; set; }
    public WaitForSecondsRealtime(float time) { waitTime = time; }
    public override bool keepWaiting
    {
        get
        {
            if (until < 0f) until = Time.realtimeSinceStartup + waitTime;
            if (Time.realtimeSinceStartup + 1e-5f < until) return true;
            until = -1f;
            return false;
        }
    }
}

public sealed class Coroutine : YieldInstruction
{
    internal enum Wait { Frame, Seconds, Other }
    internal MonoBehaviour owner;
    internal readonly Stack<IEnumerator> stack = new();
    internal bool done;
    internal Wait wait;
    internal double resumeAt;
    internal Coroutine other;
    internal int lastFrame;
    internal Coroutine() { }
}
