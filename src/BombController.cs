/*
 * Runs a timed bomb: Start begins a two-second countdown, and Explode then throws every
 * Rigidbody2D within radius outward, zeroes the health of objects tagged barrel so they detonate
 * through their own delay, and takes falloff damage off Brick health. Setting hasExploded lets
 * Update start the removal coroutine, which destroys the bomb 0.75 seconds after the blast. Start
 * needs an AudioSource on the same object.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Serialization;

public class BombController : MonoBehaviour {
    public GameObject BombAnimationObject;
    public float radius = 5f;
    public float power = 5f;
    public float DamageMultiplyer = 1.5f;
    public float BaseExplotionDamage = 5f;
    public AudioClip MusicClip;
    private AudioSource MusicSource;
    private bool hasExploded;

    void Start () {
        MusicSource = gameObject.GetComponent<AudioSource> ();
        MusicSource.clip = MusicClip;     
        StartCoroutine (waitToExplode ());
    }

    void Update () {
        if (hasExploded) {
            StartCoroutine (WaitAndRemove ());
        }
    }

    IEnumerator WaitAndRemove () {
        yield return new WaitForSeconds (0.75f);
        Destroy (gameObject);
    }

    IEnumerator waitToExplode () {
        //After small amount of time -> explode

        yield return new WaitForSeconds (2f);                
            
        Explode ();
    }

    //Explode Bomb
    private void Explode () {
            //Locate and add force to all objects in range
            Vector2 c = transform.position;
            Collider2D[] objects = Physics2D.OverlapCircleAll (c, radius);

            foreach (Collider2D col in objects) {
                Rigidbody2D rb = col.GetComponent<Rigidbody2D> ();
                if (rb != null) {
                    Vector2 distance = rb.transform.position - transform.position;
                    rb.AddForce (distance * power, ForceMode2D.Impulse);
                    if (rb.gameObject.tag == "barrel") {
                        // Objects tagged barrel are expected to carry a BarrelController; zero
                        // health makes that barrel's Update start its own delayed explosion.
                        rb.GetComponent<BarrelController> ().health = 0;
                    }

                    if (rb.gameObject.GetComponent<Brick> () != null && rb.gameObject.GetComponent<Brick> ().health >= 0f) {
                        var dist = Vector3.Distance (gameObject.transform.position, rb.gameObject.transform.position);
                        // Damage is base minus multiplier times distance, floored at zero: with
                        // the defaults, a brick 1 unit away loses 3.5.
                        rb.gameObject.GetComponent<Brick> ().health -= Mathf.Max (0f, BaseExplotionDamage - (DamageMultiplyer * dist));
                    }
                    BombAnimationObject.SetActive (true);
                }
            }
        MusicSource.Play ();
        hasExploded = true;
    }
}
