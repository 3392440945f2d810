/*
 * Makes a destructible barrel that explodes, pushing nearby rigidbodies outward, damaging Brick
 * objects and setting other barrels' health to zero, which chains the explosions. Collision damage
 * calls Explode at once, while health dropped to zero elsewhere goes through Update and a
 * two-second delay. After exploding, Update starts the removal coroutine and the object is
 * destroyed 0.75 seconds later. Start needs an AudioSource on the same object.
 */
using System.Collections;
using UnityEngine;

public class BarrelController : MonoBehaviour {
    public GameObject BombAnimationObject;
    public float health = 5f;
    public float radius = 5f;
    public float power = 5f;
    private float damageFactor = 5f;
    public float DamageMultiplyer = 1.5f; 
    public float BaseExplotionDamage = 5f;
    public AudioClip MusicClip;
    private AudioSource MusicSource;
    private bool hasExploded;

    //Make sound
    void Start () {
        MusicSource = gameObject.GetComponent<AudioSource>();
        MusicSource.clip = MusicClip;
    }
    //Check if object has died
    void Update () {
        if (hasExploded) {
            StartCoroutine(WaitAndRemove());
        }

        if (health <= 0f) {
            StartCoroutine(waitToExplode());
        }
    }
    IEnumerator WaitAndRemove () {
        yield return new WaitForSeconds(0.75f);
        Destroy (gameObject);
    }
    //Add damage based on object force
    private void OnCollisionEnter2D (Collision2D colInfo) {
        // Only impacts faster than damageFactor hurt, and the loss is speed over 5: a hit at 10
        // units per second removes 2 of the 5 health.
        if (colInfo.relativeVelocity.magnitude > damageFactor) {
            health -= colInfo.relativeVelocity.magnitude / damageFactor;
        }

        if (health <= 0f) {
            Explode();
        }
    }

    IEnumerator waitToExplode () {
        //After small amount of time -> explode
        
        yield return new WaitForSeconds(2f);
        
        Explode ();
    }

    //Explode Bomb
    public void Explode () {
        // The flag makes repeated calls, such as the delayed one that follows a collision kill, do
        // nothing.
        if (!hasExploded) {
            //Locate and add force to all objects in range
            Vector2 barrel = transform.position;
            Collider2D[] objects = Physics2D.OverlapCircleAll (barrel, radius);

            foreach (Collider2D col in objects) {
                Rigidbody2D rb = col.GetComponent<Rigidbody2D> ();

                if (rb != null) {
                    Vector2 distance = rb.transform.position - transform.position;
                    // The impulse is the offset times power, so it grows with distance inside the
                    // radius: a body 2 units away with power 5 gets an impulse of 10.
                    rb.AddForce (distance * power, ForceMode2D.Impulse);
                    
                    if (rb.gameObject.tag == "barrel") {
                        rb.GetComponent<BarrelController> ().health = 0;
                    }

                    if (rb.gameObject.GetComponent<Brick> () != null && rb.gameObject.GetComponent<Brick> ().health >= 0f) {
                        var dist = Vector3.Distance (gameObject.transform.position, rb.gameObject.transform.position);
                        // Damage falls off linearly. With base 5 and multiplier 1.5, a brick 2
                        // units away loses 5 - 3 = 2. Past about 3.3 units it loses nothing.
                        rb.gameObject.GetComponent<Brick>().health -= Mathf.Max(0f, BaseExplotionDamage - (DamageMultiplyer * dist));
                    }
                    BombAnimationObject.SetActive(true);
                }
            }
            MusicSource.Play ();
            hasExploded = true;
        }   
    }
}
