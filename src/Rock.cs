using System.Collections;
using UnityEngine;

/// <summary>
/// Slingshot rock. A touch that begins on it grabs it, dragging pulls it back within
/// maxDragDistance of its rest point, and letting go launches it back through that point. The next
/// rock follows after a delay; after the last one the level is lost.
/// </summary>
public class Rock : MonoBehaviour {
    public bool isPressed;
    public float maxDragDistance = 2f;
    public float launchPower = 15f;
    public float nextRockDelay = 3f;
    public GameObject nextRock;
    private Rigidbody2D rb;
    private Vector2 restPosition;
    private bool released;

    void Start () {
        rb = GetComponent<Rigidbody2D>();
        restPosition = rb.position;
    }

    void Update () {
        if (released || Input.touchCount == 0) {
            return;
        }
        Touch touch = Input.GetTouch(0);
        Vector2 touchPosition = Camera.main.ScreenToWorldPoint(touch.position);
        if (touch.phase == TouchPhase.Began && GetComponent<Collider2D>().OverlapPoint(touchPosition)) {
            isPressed = true;
            rb.isKinematic = true;
        } else if (isPressed && touch.phase == TouchPhase.Ended) {
            Release();
        } else if (isPressed) {
            Vector2 pull = touchPosition - restPosition;
            if (pull.magnitude > maxDragDistance) {
                pull = pull.normalized * maxDragDistance;
            }
            rb.position = restPosition + pull;
        }
    }

    private void Release () {
        isPressed = false;
        released = true;
        rb.isKinematic = false;
        // Proportional to the pull, so a full pull launches hardest.
        rb.velocity = (restPosition - rb.position) * launchPower;
        GameController.Bus.Publish(new RockReleaseEvent());
        StartCoroutine(NextRock());
    }

    IEnumerator NextRock () {
        yield return new WaitForSeconds(nextRockDelay);
        if (nextRock != null) {
            nextRock.SetActive(true);
            GameController.Bus.Publish(new RockCreateEvent());
        } else {
            // Card reloads the level on a lose unless it is won.
            GameController.Bus.Publish(new LoseEvent());
        }
    }
}
