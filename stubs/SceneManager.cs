// Stand-in for Unity's SceneManager: scenes are built in code by the host (see Host). A load takes
// effect at the end of the frame: the scene is built whole, then woken, then sceneLoaded is raised.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement;

public static class SceneManager {
    internal static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
    internal static readonly List<(int index, LoadSceneMode mode)> pending = new List<(int index, LoadSceneMode mode)>();
    internal static Scene active;
    public static event Action<Scene, LoadSceneMode> sceneLoaded;
    public static Scene GetActiveScene () => active;
    public static void LoadScene (int sceneBuildIndex) => pending.Add((sceneBuildIndex, LoadSceneMode.Single));
    /// <summary>
    /// An unregistered name gives index -1, which throws when the load runs at frame end, unlike
    /// Unity, which logs an error and loads nothing.
    /// </summary>
    public static void LoadScene (string sceneName, LoadSceneMode mode) => pending.Add((scenes.FindIndex(s => s.name == sceneName), mode));

    internal static void LoadPending () {
        var loads = pending.ToArray();
        pending.Clear();
        foreach (var (index, mode) in loads) {
            var scene = new Scene { buildIndex = index, name = scenes[index].name };
            if (mode == LoadSceneMode.Single) {
                foreach (GameObject o in GameObject.all.Where(o => o.transform.parent == null && !o.kept).ToArray()) {
                    o.DestroyNow();
                }
                active = scene;
            }
            int first = GameObject.all.Count;
            GameObject.hold++;
            scenes[index].build();
            GameObject.hold--;
            foreach (GameObject o in GameObject.all.Skip(first).Where(o => o.transform.parent == null).ToArray()) {
                o.WakeTree();
            }
            sceneLoaded?.Invoke(scene, mode);
        }
    }

    internal static void Clear () {
        scenes.Clear();
        pending.Clear();
        active = new Scene();
        sceneLoaded = null;
    }
}
