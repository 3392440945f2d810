// Stand-in for Unity's Mathf.
namespace UnityEngine;

public static class Mathf {
    public static float Round (float f) => (float)System.Math.Round(f);
}
