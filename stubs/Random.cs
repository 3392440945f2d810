// Stand-in for Unity's Random.
namespace UnityEngine;

public static class Random {
    private static readonly System.Random generator = new System.Random();
    /// <summary>
    /// Never returns max, unlike Unity's float Range, which includes it.
    /// </summary>
    public static float Range (float min, float max) => min + (float)generator.NextDouble() * (max - min);
}
