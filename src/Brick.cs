/*
 * Tracks a brick's health, taking damage from fast impacts and, through Update, from health
 * lowered directly by explosions, then plays a death sound at a random volume between 0 and 0.25
 * and shatters the sprite.
 */
using UnityEngine;

public class Brick : MonoBehaviour {
    public AudioClip deathSound;
    public float health = 4f;
    public bool hasDied;
    private float damageFactor = 5f;
    private float volLowRange;
    private float volHighRange = 0.25f;

    private AudioSource source;

    private void Awake () {
        source = GetComponent<AudioSource> ();
    }

    private void Update () {
        // Catches health lowered outside collisions, such as by the Explode methods.
        if (health <= 0f && !hasDied) {
            Die ();
        }
    }

    private void OnCollisionEnter2D (Collision2D colInfo) {
        if (colInfo.relativeVelocity.magnitude > damageFactor) {
            health -= colInfo.relativeVelocity.magnitude / damageFactor;
        }

        if (health <= 0f) {
            Die ();
        }
    }

    private void Die () {
        hasDied = true;
        source.PlayOneShot (deathSound, Random.Range (volLowRange, volHighRange));
        var shatter = GetComponent<SpriteShatter.Shatter> ();
        shatter.shatter ();
    }
}
