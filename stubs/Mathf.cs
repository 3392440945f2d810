// Stand-in for Unity's Mathf.
namespace UnityEngine;

public static class Mathf {
    public static float Max (float a, float b) => System.Math.Max(a, b);
    public static float Round (float f) => (float)System.Math.Round(f);
}
