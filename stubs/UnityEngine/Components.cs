// Stand-in for the Unity engine, written for this project (not Unity): built-in components
// and assets that only keep state (no physics, rendering or animation runs here).
using System;
using System.Collections.Generic;

namespace UnityEngine;

public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
public enum HorizontalWrapMode { Wrap, Overflow }
public enum VerticalWrapMode { Truncate, Overflow }
public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

[StandInCopyAll]
public class Rigidbody : Component
{
    public Vector3 velocity { get; set; }
    public Vector3 angularVelocity { get; set; }
    public float mass { get; set; } = 1f;
    public bool useGravity { get; set; } = true;
    public bool isKinematic { get; set; }

    // Forces change velocity as one physics step would; a kinematic body ignores them.
    Vector3 Change(Vector3 f, ForceMode mode) => mode switch
    {
        ForceMode.Force => f / mass * Time.fixedDeltaTime,
        ForceMode.Acceleration => f * Time.fixedDeltaTime,
        ForceMode.Impulse => f / mass,
        _ => f,
    };
    public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { if (!isKinematic) velocity += Change(force, mode); }
    /// <summary>
    /// position is ignored, so no torque or angularVelocity change comes of it, unlike Unity's
    /// AddForceAtPosition.
    /// </summary>
    public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) => AddForce(force, mode);
}

[StandInCopyAll]
public class Collider : Component
{
    public bool enabled { get; set; } = true;
    public bool isTrigger { get; set; }
}

public class BoxCollider : Collider { }

// material is the first shared material (no per-renderer instance is made).
[StandInCopyAll]
public class Renderer : Component
{
    Material[] mats = new Material[0];
    public bool enabled { get; set; } = true;
    /// <summary>
    /// The getter copies only the array and hands back the same Material objects; Unity's materials
    /// getter makes per-renderer copies.
    /// </summary>
    public Material[] materials { get => (Material[])mats.Clone(); set => mats = (Material[])(value ?? new Material[0]).Clone(); }
    public Material sharedMaterial
    {
        get => mats.Length > 0 ? mats[0] : null;
        set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; }
    }
    public Material material { get => sharedMaterial; set => sharedMaterial = value; }
}

public class MeshRenderer : Renderer { }

public class Shader : Object
{
    /// <summary>
    /// Gives a new Shader for any name; Unity's Shader.Find returns null when no shader has that
    /// name.
    /// </summary>
    public static Shader Find(string name) => new Shader { name = name };
}

public class Material : Object
{
    internal Material() { }
    public Material(Shader shader) { this.shader = shader; }
    public Material(Material source) { name = source.name; shader = source.shader; color = source.color; }
    public Shader shader { get; set; }
    public Color color { get; set; } = Color.white;
}

// Parameters are kept (a copy starts without them); Play records the state name in playedState
// (stand-in addition).
public class Animator : Behaviour
{
    Dictionary<string, object> parameters = new();
    public string playedState { get; private set; }
    public void SetBool(string name, bool value) => parameters[name] = value;
    public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
    public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => playedState = stateName;
}

public enum ParticleSystemScalingMode { Hierarchy = 0, Local = 1, Shape = 2 }

[StandInCopyAll]
public class ParticleSystem : Component
{
    bool playing;
    ParticleSystemScalingMode scaling = ParticleSystemScalingMode.Local;
    public bool isPlaying => playing;
    /// <summary>
    /// withChildren is ignored: child systems are not started or stopped, unlike Unity.
    /// </summary>
    public void Play(bool withChildren = true) => playing = true;
    public void Stop(bool withChildren = true) => playing = false;
    public MainModule main => new MainModule(this);

    // Writes go through to the system.
    public struct MainModule
    {
        readonly ParticleSystem ps;
        internal MainModule(ParticleSystem ps) { this.ps = ps; }
        public ParticleSystemScalingMode scalingMode { get => ps.scaling; set => ps.scaling = value; }
    }
}

public class Camera : Behaviour { }
public class Light : Behaviour { }

[StandInCopyAll]
public class CanvasGroup : Behaviour
{
    float a = 1f;
    public float alpha { get => a; set => a = Mathf.Clamp01(value); }
    public bool interactable { get; set; } = true;
    public bool blocksRaycasts { get; set; } = true;
}

public class Texture : Object
{
    public virtual int width { get; protected set; }
    public virtual int height { get; protected set; }
    public TextureWrapMode wrapMode { get; set; }
}

public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }

// Keeps its pixels; a new texture is white.
public class Texture2D : Texture
{
    Color[] pixels;
    Texture2D() : this(1, 1) { }
    public Texture2D(int width, int height)
    {
        this.width = width; this.height = height;
        pixels = new Color[width * height];
        Array.Fill(pixels, Color.white);
    }
    /// <summary>
    /// Out-of-range coordinates always clamp to the edge, whatever wrapMode says; Unity repeats
    /// them under Repeat.
    /// </summary>
    int Index(int x, int y) => Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1);
    public void SetPixel(int x, int y, Color color) => pixels[Index(x, y)] = color;
    public Color GetPixel(int x, int y) => pixels[Index(x, y)];
    public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
    internal override Object CloneAsset() { var t = (Texture2D)base.CloneAsset(); t.pixels = (Color[])pixels.Clone(); return t; }
}

public class Sprite : Object
{
    public Texture2D texture { get; private set; }
    public Rect rect { get; private set; }
    public Vector2 pivot { get; private set; }
    public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) =>
        new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), name = texture?.name ?? "" };
}

public class Font : Object { }
