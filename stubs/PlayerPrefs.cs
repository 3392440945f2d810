// Stand-in for Unity's PlayerPrefs: kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs {
    internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
    public static int GetInt (string key) => ints.TryGetValue(key, out int value) ? value : 0;
    public static void SetInt (string key, int value) => ints[key] = value;
}
