/*
 * A target that loses health from impacts faster than 5 units per second, by speed over 5, and on
 * reaching zero spawns death particles, plays its sound, shatters and is destroyed three seconds
 * later.
 */
using UnityEngine;

public class chicken : MonoBehaviour {
    public GameObject DeathParticles;
    public AudioClip deathSound;
    public float health = 4f;
    public bool hasDied;
    private float damageFactor = 5f;
    private float vol = 5f;

    private AudioSource source;

    private void Awake () {
        source = GetComponent<AudioSource> ();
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
        if (!hasDied) {
            Vector3 pos = transform.position;
            GameObject particles = Instantiate(DeathParticles, pos, Quaternion.identity);
            // Parenting the particles makes them go with the chicken when it is destroyed.
            particles.transform.parent = gameObject.transform;
            hasDied = true;
            source.PlayOneShot (deathSound, vol);
            var shatter = GetComponent<SpriteShatter.Shatter> ();
            shatter.shatter ();
            Destroy (gameObject, 3);
        }
    }
}
