/*
 * Level-select button that reads its saved value under the Level key; -1 keeps it locked,
 * otherwise it becomes clickable and activates that many leading children.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelItem : MonoBehaviour {

    public string Level;
    public GameObject levelUi;

    void Start () {

        levelUi = GameObject.Find("Canvas (In level ui)");

        var level = PlayerPrefs.GetInt(Level);

        if (level != -1) {
            gameObject.transform.GetChild(3).gameObject.SetActive(false);
            gameObject.transform.GetChild(4).gameObject.SetActive(true);
            gameObject.transform.GetChild(4).gameObject.GetComponent<Text>().text = Level;
            gameObject.transform.GetComponent<Button>().interactable = true;

            // A value of 2 activates children 0 and 1.
            for (int i = 0; i < level; i++) {
                gameObject.transform.GetChild(i).gameObject.SetActive(true);
            }
        }
    }

    public void SelectLevel () {
        levelUi.SetActive(true);
        // Level 3 loads build index 4 and sets LevelNumber to 4, after the counters are reset.
        int levelToLoad = int.Parse(this.Level) + 1;
        GameManager.instance.LevelNumber = levelToLoad;
        GameManager.instance.InitializeVariable();
        SceneManager.LoadScene(levelToLoad);
    }
}
