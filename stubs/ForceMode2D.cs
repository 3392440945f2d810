// Stand-in for Unity's ForceMode2D.
namespace UnityEngine;

public enum ForceMode2D { Force, Impulse }
