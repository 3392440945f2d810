/*
 * Counts itself into GameManager.GemCount on Awake, so GameManager.instance must already exist.
 * Capture publishes a GemCaptureEvent, stops physics, and adds the gem's value to saved money
 * through GameManager.GemCaptureAdd; Update then moves it at 50 units per second toward the world
 * point under the LootCounter UI object and hides it on arrival.
 */
using GameEventBus;
using GameEventBus.Events;
using UnityEngine;

public class Gem : MonoBehaviour {

    public int value;
    public bool Captured;
    public AudioClip captureSound;
    private AudioSource source;

    public bool Safe;
    public Vector3 SafePosition = new Vector3(7f, 3f, 0f);
    private float FlightSpeed = 50f;
    private GameObject ChestItem;
    private ScoreText scoreText;
    
    void Awake () {
        GameManager.instance.GemCount++;
        source = GetComponent<AudioSource> ();
        ChestItem = GameObject.Find("LootCounter");
    }

    void Update () {
        if (Captured && !Safe) {
            float step = FlightSpeed * Time.deltaTime;
            SafePosition = Camera.main.ScreenToWorldPoint(ChestItem.transform.position);
            transform.position = Vector3.MoveTowards(transform.position, SafePosition, step);
            if (transform.position == SafePosition)
            {
                Safe = true;
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }

    public void Capture () {
        source.PlayOneShot (captureSound, 1f);
        GameController.Bus.Publish(new GemCaptureEvent());
        Captured = true;
        transform.rotation = Quaternion.Euler(0, 0, 0);
        // Disabling the collider and removing the body stops further triggers and physics while it
        // flies.
        GetComponent<CircleCollider2D>().enabled = false;
        Destroy (GetComponent<Rigidbody2D>());
        GameManager.instance.GemCaptureAdd(true, value);
    }
}
