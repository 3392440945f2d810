// Stand-in for Unity's Time: game time advances by a fixed step each frame that Host runs.
namespace UnityEngine;

public static class Time {
    public static float deltaTime { get; internal set; } = 0.02f;
    public static float time { get; internal set; }
    internal static int frameCount;
}
