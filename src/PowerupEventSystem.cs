/*
 * Persists across scene loads and, on startBomb, shows the tap overlay until a touch begins, then
 * spawns one bomb at that point and takes one from the stored Bombs count.
 */
using UnityEngine;
using System.Collections;

public class PowerupEventSystem : MonoBehaviour {

    public GameObject TapToPlaceOverlay;
    public GameObject BombPrefab;
    private bool bombBeingPlaced;

    // Use this for initialization
    void Start () {
        DontDestroyOnLoad(this);
    }

    public void startBomb () {
        StartCoroutine(startPlacingBombs());
    }

    private IEnumerator startPlacingBombs () {
        Debug.Log(PlayerPrefs.GetInt("Bombs"));
        bombBeingPlaced = true;
        // The loop waits one frame per pass and ends only on a began touch; the stored count is
        // not checked here.
        while (bombBeingPlaced) {
            TapToPlaceOverlay.SetActive(true);
            if (Input.touchCount > 0) {
                Touch touch = Input.GetTouch(0);
                Debug.Log(touch.phase);
                // Only the first touch counts, and the conversion to Vector2 puts the bomb at z 0.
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
        
        TapToPlaceOverlay.SetActive(false);
    }
}
