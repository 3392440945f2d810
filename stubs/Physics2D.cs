// Stand-in for Unity's Physics2D (no physics solver here): bodies move by their velocity, and
// colliders that start to overlap get OnTriggerEnter2D or OnCollisionEnter2D, once until they part.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Physics2D {
    internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

    public static Collider2D[] OverlapCircleAll (Vector2 point, float radius) =>
        Colliders().Where(c => (point - c.Closest(point)).magnitude <= radius).ToArray();

    private static Collider2D[] Colliders () =>
        GameObject.Active().SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToArray();

    private static Vector2 Velocity (Collider2D collider) => collider.GetComponent<Rigidbody2D>()?.velocity ?? Vector2.zero;

    /// <summary>
    /// Boxes are tested as axis-aligned rectangles of their size alone, unlike Unity, where a
    /// BoxCollider2D also follows its transform's rotation and scale.
    /// </summary>
    private static bool Overlap (Collider2D a, Collider2D b) {
        if (a is BoxCollider2D first && b is BoxCollider2D second) {
            Vector2 apart = first.transform.position - second.transform.position;
            return Math.Abs(apart.x) <= (first.size.x + second.size.x) / 2 && Math.Abs(apart.y) <= (first.size.y + second.size.y) / 2;
        }
        var circle = (a as CircleCollider2D) ?? (CircleCollider2D)b;
        Vector2 centre = circle.transform.position;
        return (centre - (circle == a ? b : a).Closest(centre)).magnitude <= circle.radius;
    }

    internal static void Step () {
        foreach (Rigidbody2D body in GameObject.Active().SelectMany(o => o.components.OfType<Rigidbody2D>()).ToArray()) {
            if (!body.isKinematic) {
                body.position += body.velocity * Time.deltaTime;
            }
        }
        Collider2D[] colliders = Colliders();
        var now = new HashSet<(Collider2D, Collider2D)>();
        for (int i = 0; i < colliders.Length; i++) {
            for (int j = i + 1; j < colliders.Length; j++) {
                Collider2D a = colliders[i], b = colliders[j];
                if (a.gameObject == b.gameObject || (!a.GetComponent<Rigidbody2D>() && !b.GetComponent<Rigidbody2D>()) || !Overlap(a, b)) {
                    continue;
                }
                now.Add((a, b));
                if (!touching.Contains((a, b))) {
                    if (a.isTrigger || b.isTrigger) {
                        a.gameObject.SendToScripts("OnTriggerEnter2D", b);
                        b.gameObject.SendToScripts("OnTriggerEnter2D", a);
                    } else {
                        Vector2 relative = Velocity(b) - Velocity(a);
                        a.gameObject.SendToScripts("OnCollisionEnter2D", new Collision2D { relativeVelocity = relative });
                        b.gameObject.SendToScripts("OnCollisionEnter2D", new Collision2D { relativeVelocity = relative * -1f });
                    }
                }
            }
        }
        // When a pair parts it only drops out of the set; no OnTriggerExit2D or OnCollisionExit2D
        // is sent, unlike Unity.
        touching = now;
    }
}
