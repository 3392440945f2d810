// Stand-in for Unity's Collider2D: a shape around the object's position (no rotation or scale).
namespace UnityEngine;

public class Collider2D : Behaviour {
    public bool isTrigger;
    public bool OverlapPoint (Vector2 point) => (point - Closest(point)).magnitude < 1e-4f;
    internal virtual Vector2 Closest (Vector2 point) => transform.position;
}
