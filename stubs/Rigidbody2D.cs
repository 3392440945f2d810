// Stand-in for Unity's Rigidbody2D: a body that isn't kinematic moves by its velocity each frame
// (no gravity, drag or bounce).
namespace UnityEngine;

public class Rigidbody2D : Component {
    public Vector2 velocity;
    public float mass = 1f;
    public bool isKinematic;
    public Vector2 position { get => transform.position; set => transform.position = value; }

    public void AddForce (Vector2 force, ForceMode2D mode) =>
        velocity += mode == ForceMode2D.Impulse ? force / mass : force / mass * Time.deltaTime;
}
