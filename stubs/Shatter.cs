// Stand-in for the sprite-breaking asset's Shatter component (the asset can't be had here): with no
// renderer, breaking the sprite up turns off the object's SpriteRenderer and colliders.
using System.Linq;
using UnityEngine;

namespace SpriteShatter;

public class Shatter : MonoBehaviour {
    public void shatter () {
        GetComponent<SpriteRenderer>().enabled = false;
        foreach (Collider2D collider in gameObject.components.OfType<Collider2D>()) {
            collider.enabled = false;
        }
    }
}
