// Stand-in for Unity's Scene: its place in the build order and its name.
namespace UnityEngine.SceneManagement;

public struct Scene {
    public int buildIndex { get; internal set; }
    public string name { get; internal set; }
}
