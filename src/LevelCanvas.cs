using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelCanvas : MonoBehaviour {

    private static LevelCanvas instance;

    // Use this for initialization
    void Start () {
        // Only the first canvas persists across loads.
        if (instance == null) {
            instance = this;

            DontDestroyOnLoad(gameObject);
        }
    }
	
    // Update is called once per frame
    void Update () {
        // Hidden on build index 0; LevelItem.SelectLevel turns it back on.
        if (SceneManager.GetActiveScene().buildIndex == 0) {
            gameObject.SetActive(false);
        }
    }
}
