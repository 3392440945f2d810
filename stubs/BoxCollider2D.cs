// Stand-in for Unity's BoxCollider2D: an axis-aligned box of `size` centred on the object.
using System;

namespace UnityEngine;

public class BoxCollider2D : Collider2D {
    public Vector2 size = Vector2.one;

    internal override Vector2 Closest (Vector2 point) {
        Vector2 centre = transform.position;
        return new Vector2(Math.Clamp(point.x, centre.x - size.x / 2, centre.x + size.x / 2),
            Math.Clamp(point.y, centre.y - size.y / 2, centre.y + size.y / 2));
    }
}
