// Stand-in for the Unity engine, written for this project (not Unity): Time, Input, PlayerPrefs,
// Random, Application, Debug, Screen, RenderSettings, ScreenCapture, Resources and attributes.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine;

public static class Time
{
    internal static double timeD, unscaledD, fixedTimeD;
    internal static bool inFixed;
    static float dt, udt, scale = 1f, fixedDt = 0.02f;

    public static float deltaTime => inFixed ? fixedDt : dt;
    public static float unscaledDeltaTime => udt;
    public static float time => (float)(inFixed ? fixedTimeD : timeD);
    public static float realtimeSinceStartup => (float)unscaledD;
    public static float fixedDeltaTime { get => fixedDt; set => fixedDt = Math.Max(value, 0.0001f); }
    public static float timeScale { get => scale; set => scale = Math.Max(value, 0f); }
    public static int frameCount { get; private set; }

    internal static void BeginFrame(float delta)
    {
        frameCount++;
        udt = delta;
        // There is no maximumDeltaTime cap as in Unity: a long frame passes its whole delta, times
        // timeScale, into deltaTime and time.
        dt = delta * scale;
        timeD += dt;
        unscaledD += delta;
    }
    internal static void Reset()
    {
        timeD = unscaledD = fixedTimeD = 0; inFixed = false;
        dt = udt = 0f; scale = 1f; fixedDt = 0.02f; frameCount = 0;
    }
}

public enum KeyCode
{
    None = 0, Return = 13, Escape = 27, Space = 32,
    Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
    A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
}

// Presses come from StandIn.PressMouse/PressKey and last for the next frame.
public static class Input
{
    internal static readonly HashSet<int> pendingMouse = new(), mouse = new();
    internal static readonly HashSet<KeyCode> pendingKeys = new(), keys = new();
    public static bool GetMouseButtonDown(int button) => mouse.Contains(button);
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

    internal static void BeginFrame()
    {
        mouse.UnionWith(pendingMouse); pendingMouse.Clear();
        keys.UnionWith(pendingKeys); pendingKeys.Clear();
    }
    internal static void EndFrame() { mouse.Clear(); keys.Clear(); }
    internal static void Clear() { EndFrame(); pendingMouse.Clear(); pendingKeys.Clear(); }
}

// Kept in memory only.
public static class PlayerPrefs
{
    static readonly Dictionary<string, object> values = new();
    public static void SetInt(string key, int value) => values[key] = value;
    public static void SetString(string key, string value) => values[key] = value;
    public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
    public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
    public static bool HasKey(string key) => values.ContainsKey(key);
    public static void DeleteAll() => values.Clear();
    public static void Save() { }
}

public static class Random
{
    /// <summary>
    /// Seeded with 0, so each run draws the same sequence until InitState is called; Unity seeds
    /// its generator differently each launch.
    /// </summary>
    static System.Random rng = new System.Random(0);
    public static void InitState(int seed) => rng = new System.Random(seed);
    public static float value => (float)rng.NextDouble();
    // max is exclusive for ints; for floats both ends are included.
    public static int Range(int min, int max) => min == max ? min : min < max ? rng.Next(min, max) : max + 1 + rng.Next(min - max);
    public static float Range(float min, float max) => min + (max - min) * (float)rng.NextDouble();
}

public static class Application
{
    public static bool isPlaying => true;
    public static bool isEditor { get; set; }  // false: this build is a player
    public static int targetFrameRate { get; set; } = -1;
    public static string lastURL { get; set; }  // stand-in addition: the last OpenURL address
    public static void OpenURL(string url) => lastURL = url;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogError(object message) => Console.WriteLine("Error: " + message);
    public static void LogException(Exception e) => Console.WriteLine("Exception: " + e);
    public static void DrawRay(Vector3 start, Vector3 dir, Color color = default, float duration = 0f, bool depthTest = true) { }
}

public static class Screen
{
    /// <summary>
    /// A fixed portrait size; Unity reports the real screen or window size.
    /// </summary>
    public static int width => 1080;
    public static int height => 1920;
}

public static class RenderSettings
{
    public static float ambientIntensity { get; set; } = 1f;
    public static float reflectionIntensity { get; set; } = 1f;
    public static Rendering.AmbientMode ambientMode { get; set; }
    public static Light sun { get; set; }
    internal static void Reset() { ambientIntensity = reflectionIntensity = 1f; ambientMode = default; sun = null; }
}

public static class ScreenCapture
{
    // A valid 1x1 PNG stands for the screenshot.
    static readonly byte[] png = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
    public static void CaptureScreenshot(string filename, int superSize = 1)
    {
        // The file is written at once and superSize is ignored; Unity writes the screenshot once
        // the frame has rendered.
        var full = Path.GetFullPath(filename);
        Directory.CreateDirectory(Path.GetDirectoryName(full));
        File.WriteAllBytes(full, png);
    }
}

// Missing art: a blank placeholder asset of that name, the same one for the same path.
public static class Resources
{
    internal static readonly Dictionary<(Type, string), Object> cache = new();
    public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
    static Object Load(string path, Type type)
    {
        if (cache.TryGetValue((type, path), out var o) && o) return o;
        string name = path.Substring(path.LastIndexOf('/') + 1);
        if (type == typeof(GameObject) || type == typeof(Object)) o = StandIn.Prefab(name);
        else if (typeof(Component).IsAssignableFrom(type)) o = StandIn.Prefab(name).AddComponent(type);
        else { o = (Object)Activator.CreateInstance(type, true); o.name = name; }
        return cache[(type, path)] = o;
    }
}

public class SerializeField : Attribute { }
public class HideInInspector : Attribute { }
public class ExecuteInEditMode : Attribute { }
[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
public class SpaceAttribute : Attribute { public SpaceAttribute(float height = 8f) { } }
public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
// Ordering of Start/Update/FixedUpdate/LateUpdate among components (lower first).
public class DefaultExecutionOrder : Attribute { public int order { get; } public DefaultExecutionOrder(int order) { this.order = order; } }
