// Stand-in for the Unity engine, written for this project (not Unity): scene loading. Loading
// destroys the scene's objects at once and tells sceneLoaded listeners, who lay out the next scene.
using System;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement;

public enum LoadSceneMode { Single = 0, Additive = 1 }

public struct Scene
{
    internal Scene(int buildIndex, string name) { this.buildIndex = buildIndex; this.name = name; }
    public int buildIndex { get; }
    public string name { get; }
}

public static class SceneManager
{
    static Scene active = Named(0);
    public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
    public static Scene GetActiveScene() => active;

    // Names come from StandIn.SceneNames; a name not in that list gets build index -1.
    static Scene Named(int i)
    {
        var names = StandIn.SceneNames;
        return new Scene(i, names != null && i >= 0 && i < names.Length ? names[i] : "");
    }
    public static void LoadScene(int sceneBuildIndex) => Load(Named(sceneBuildIndex));
    public static void LoadScene(string sceneName) =>
        Load(new Scene(StandIn.SceneNames == null ? -1 : Array.IndexOf(StandIn.SceneNames, sceneName), sceneName));

    static void Load(Scene s)
    {
        World.UnloadScene();
        active = s;
        sceneLoaded?.Invoke(s, LoadSceneMode.Single);
    }

    internal static void ResetState() { sceneLoaded = null; active = Named(0); }
}
