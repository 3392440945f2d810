// Stand-in for Unity's SpriteRenderer: nothing is drawn; it is only on or off.
namespace UnityEngine;

public class SpriteRenderer : Component {
    public bool enabled = true;
}
