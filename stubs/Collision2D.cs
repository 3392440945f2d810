// Stand-in for Unity's Collision2D: what OnCollisionEnter2D is told of a contact.
namespace UnityEngine;

public class Collision2D {
    public Vector2 relativeVelocity;
}
