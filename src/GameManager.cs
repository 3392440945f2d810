/*
 * Persistent level state: the first instance becomes the static instance and survives scene loads,
 * and the gem counts and success flag decide the stars stored in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {
    public static GameManager instance;
    public int LevelNumber = 1;
    public int GemCount = 0;
    public int GemCapturedCount = 0;
    public bool bLevelSuccess = false;
    private int updateValue;

    private void Start () {
        if (instance == null) {
            instance = this;
            DontDestroyOnLoad(instance);
        }
        InitializeVariable();
    }

    public void InitializeVariable () {
        GemCount = 0;
        GemCapturedCount = 0;
        bLevelSuccess = false;
    }
    
    public void GemCaptureAdd (bool bCheck, int gemValue) {
        if (bCheck) {
            GemCapturedCount++;
            // Adds the gem's value to the saved money.
            this.updateValue = PlayerPrefs.GetInt("MoneyAmount") + gemValue;
            PlayerPrefs.SetInt("MoneyAmount", updateValue);
            Debug.Log(this.updateValue);
        }
        if (bLevelSuccess)
        {
            // Integer halving: with 5 gems, 2 to 4 captured stores 2 stars and all 5 stores 3
            // under key LevelNumber - 1; fewer than half writes nothing here. With 0 gems, 0
            // captured stores 3.
            if (GemCapturedCount >= GemCount / 2 && GemCapturedCount < GemCount) {
                //Star 2
                PlayerPrefs.SetInt((LevelNumber - 1).ToString(), 2);
            }
            else if (GemCapturedCount == GemCount)
            {
                //Star 3
                PlayerPrefs.SetInt((LevelNumber - 1).ToString(), 3);
            }
        }
    }
}
