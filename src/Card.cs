/*
 * Handles the capturable cards that decide a level's outcome. Capture disables physics, shows the
 * first UI image and counts the card off the shared static CardsAlive; once the count reaches zero
 * the level is recorded as won in GameManager and PlayerPrefs and a WinEvent is published. A
 * captured card then flies each frame toward the world point under the KingCaptureIcon UI object
 * and hides when it arrives. A LoseEvent before the win resets the count and reloads the scene.
 */
using System;
using GameEventBus;
using GameEventBus.Events;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Card : MonoBehaviour {
    public static int CardsAlive = 0;
    public bool Captured;
    public AudioClip captureSound;
    private AudioSource source;
    public GameObject[] Cards;
    public bool Safe;
    private float FlightSpeed = 50.0f;

    private GameObject CardUiItem;

    public Vector3 SafePosition = new Vector3(6f, 3f, 0f);

    private void Start () {
        GameController.Bus.Subscribe<LoseEvent>(OnLoseEvent);
        CardsAlive = 1;
        CardsAlive++;
        source = GetComponent<AudioSource> ();
        Cards = GameObject.FindGameObjectsWithTag ("K&QCards");
        for (int i = 0; i < Cards.Length; i++) {
            Cards[i].GetComponent<Image>().enabled = false;
        }

        CardUiItem = GameObject.Find("KingCaptureIcon");
    }

    private void Update () {
        if (Captured && !Safe) {
            float step = FlightSpeed * Time.deltaTime;
            // The target is recomputed every frame, so the card keeps following the icon if the
            // camera moves.
            SafePosition = Camera.main.ScreenToWorldPoint(CardUiItem.transform.position);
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
        Cards[0].GetComponent<Image>().enabled = true;
        Captured = true;
        // The angle is set before the decrement: with CardsAlive at 2 the card turns to -20
        // degrees.
        transform.rotation = Quaternion.Euler(0, 0, (CardsAlive * -40) + 60);
        GetComponent<BoxCollider2D>().enabled = false;
        Destroy (GetComponent<Rigidbody2D>());
        DecrementCards ();
    }

    private void DecrementCards () {
        CardsAlive--;
        if (CardsAlive <= 0) {
            Cards[1].GetComponent<Image>().enabled = true;
            PlayerPrefs.SetInt(GameManager.instance.LevelNumber.ToString(), 1);
            // The success flag must be set before GemCaptureAdd so that the star rating gets
            // written.
            GameManager.instance.bLevelSuccess = true;
            GameManager.instance.GemCaptureAdd(false,0);
            if (PlayerPrefs.GetInt(GameManager.instance.LevelNumber.ToString()) == -1){
                PlayerPrefs.SetInt(GameManager.instance.LevelNumber.ToString(), 0);
            }
            GameController.Bus.Publish(new WinEvent());
        }
    }

    private void ResetCardsAlive () {
        CardsAlive = 0;
    }

    private bool Won () {
        return CardsAlive == 0;
    }
    
    private void OnLoseEvent(LoseEvent e)
    {
        if (Won() == false) {
            ResetCardsAlive ();
            RestartLevel ();
        }
    }
    void RestartLevel () {
        // The bus is static and outlives the scene, so handlers are dropped before reloading.
        GameController.Bus.UnsubscribeAll();
        SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
    }
    
    void OnDestroy()
    {
        GameController.Bus.Unsubscribe<LoseEvent>(OnLoseEvent); //Makes sure no memory leaks happen.
    }
}
