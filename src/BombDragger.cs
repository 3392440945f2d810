/*
 * Shows the stored bomb count each frame and, when asked, waits for a tap to spawn one bomb there,
 * taking one from the count kept in PlayerPrefs under Bombs.
 */
using UnityEngine;
using UnityEngine.UI;

public class BombDragger : MonoBehaviour {

    public GameObject TapToPlace;
    public Text AmountOfBombs;
    public GameObject BombPrefab;
    private bool bombBeingPlaced;
    // Update is called once per frame
    void Update () {
        AmountOfBombs.text = PlayerPrefs.GetInt("Bombs").ToString();
    }

    public void StartPlaceingBombs () {
        StartCoroutine(startPlacingBombs());
    }

    private System.Collections.IEnumerator startPlacingBombs () {
        Debug.Log(PlayerPrefs.GetInt("Bombs"));
        bombBeingPlaced = true;
        // Checked once per frame; with no bombs stored the loop never runs and the overlay is
        // hidden straight away.
        while (PlayerPrefs.GetInt("Bombs") > 0 && bombBeingPlaced) {
            TapToPlace.SetActive(true);
            if (Input.touchCount > 0) {
                Touch touch = Input.GetTouch(0);

                // Converting to Vector2 drops z, so the bomb spawns at z 0.
                Vector2 touchPosition = Camera.main.ScreenToWorldPoint(touch.position);
                if (touch.phase == TouchPhase.Began) {           
                    int val = PlayerPrefs.GetInt("Bombs");
                    val--;
                    PlayerPrefs.SetInt("Bombs", val);
                    Instantiate(BombPrefab, touchPosition, Quaternion.identity);
                    bombBeingPlaced = false;
                }
            }

            yield return null;
        }
        TapToPlace.SetActive(false);
    }
}
