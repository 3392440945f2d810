// Stand-in for Unity's UnityEngine.Serialization namespace, which BombController imports.
namespace UnityEngine.Serialization;

public class FormerlySerializedAsAttribute : System.Attribute {
    public FormerlySerializedAsAttribute (string oldName) { }
}
