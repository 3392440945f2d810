/*
 * Displays gems collected as "N of total" in this object's Text. Gem capture events from the game
 * bus raise the count, and each scene load resets it and recounts objects tagged Gem. Both
 * handlers are registered in OnEnable and removed in OnDisable.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LootCounter : MonoBehaviour
{
    public Text NumberText;
    public int TotalGems;
    public int NumberCaptured;

    void OnEnable()
    {
        NumberText = gameObject.GetComponent<Text>();
        NumberCaptured = 0;
        GameController.Bus.Subscribe<GemCaptureEvent>(OnGemCaptureEvent);
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    void OnDisable()
    {
        GameController.Bus.Unsubscribe<GemCaptureEvent>(OnGemCaptureEvent);
        SceneManager.sceneLoaded -= OnSceneLoaded;
    }

    private void OnGemCaptureEvent(GemCaptureEvent e)
    {
        // Updates are skipped while no Text component is attached.
        if(NumberText)
        {
            NumberCaptured++;
            NumberText.text = NumberCaptured.ToString() + " of " + TotalGems.ToString();
        }
    }

    private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if(NumberText)
        {
            NumberCaptured = 0;
            TotalGems = GameObject.FindGameObjectsWithTag("Gem").Length;
            NumberText.text = NumberCaptured.ToString() + " of " + TotalGems.ToString();
        }
    }
}
