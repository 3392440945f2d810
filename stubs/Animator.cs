// Stand-in for Unity's Animator: it keeps its parameters; nothing is animated.
using System.Collections.Generic;

namespace UnityEngine;

public class Animator : Behaviour {
    private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
    public void SetBool (string name, bool value) => bools[name] = value;
    public bool GetBool (string name) => bools.TryGetValue(name, out bool value) && value;
}
