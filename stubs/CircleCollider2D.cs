// Stand-in for Unity's CircleCollider2D: a circle of `radius` centred on the object.
namespace UnityEngine;

public class CircleCollider2D : Collider2D {
    public float radius = 0.5f;

    internal override Vector2 Closest (Vector2 point) {
        Vector2 centre = transform.position;
        Vector2 offset = point - centre;
        return offset.magnitude <= radius ? point : centre + offset.normalized * radius;
    }
}
