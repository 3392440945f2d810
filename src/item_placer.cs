/*
 * Powerup panel that hides itself on first Start and refreshes its bomb count and out-of-stock
 * label each time it is shown. placeBomb only proceeds with bombs in stock, raising the
 * inspector-wired event and closing the panel; the chicken and soldier buttons only log.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class item_placer : MonoBehaviour {

    public GameObject TapToPlaceOverlay;
    public GameObject BombPrefab;
    public GameObject BombOOSLabel;
    public Animator Animator;
    public Text AmountOfBombs;
    private bool bombBeingPlaced;

    public UnityEvent startPlaceingBombsEvent;
    // Use this for initialization
    void Start () {
        gameObject.SetActive(false);
        // This replaces any Animator assigned in the inspector with the one on this object.
        Animator = GetComponent<Animator>();
        AmountOfBombs.text = PlayerPrefs.GetInt("Bombs").ToString();
    }

    /// <summary>
    /// Runs each time the panel opens, so the count and the out-of-stock label match the current bomb count.
    /// </summary>
    void OnEnable () {
        AmountOfBombs.text = PlayerPrefs.GetInt("Bombs").ToString();
        if (PlayerPrefs.GetInt("Bombs") > 0) {
            BombOOSLabel.SetActive(false);
        }
        else {
            BombOOSLabel.SetActive(true);
        }
    }

    public void closeWindow () {
        gameObject.SetActive(false);
    }
    
    public void placeBomb () {
        if (PlayerPrefs.GetInt("Bombs") > 0) {
            // Whatever listeners are wired to this event start the actual placement.
            startPlaceingBombsEvent.Invoke();
            gameObject.SetActive(false);
        }
    }

    public void placeChicken () {
        Debug.Log("Would place chicken");
    }

    public void placeSoldier () {
        Debug.Log("Would place soldier");
    }
}
