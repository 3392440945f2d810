/*
 * Trigger area that calls Capture on a Card or, failing that, a Gem entering it.
 */
using UnityEngine;
public class CaptureZone : MonoBehaviour {

    private void OnTriggerEnter2D (Collider2D other) {
        if (other.gameObject.GetComponent<Card> ()) {
            other.gameObject.GetComponent<Card> ().Capture ();
        } else if (other.gameObject.GetComponent<Gem> ()) {
            other.gameObject.GetComponent<Gem> ().Capture ();
        }
    }
}
