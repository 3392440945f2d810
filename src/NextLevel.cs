/*
 * Shows a hidden next-level panel with a win sound when a WinEvent arrives. Its button advances
 * the level counter and loads the following scene in build order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class NextLevel : MonoBehaviour
{
    public AudioClip winSound;
    AudioSource source;
    void OnEnable()
    {
        GameController.Bus.Subscribe<WinEvent>(OnWinEvent);
        source = GetComponent<AudioSource>();
        gameObject.SetActive(false);
    }

    private void OnWinEvent(WinEvent e)
    {
        if (gameObject)
        {
            gameObject.SetActive(true);
            source.PlayOneShot(winSound, 1f);
        }
    }

    //シーンのロード
    public void LoadScene()
    {
        gameObject.SetActive(false);//シーンロード前は 次の面へボタン が 非表示

        GameManager.instance.LevelNumber++;
        GameManager.instance.InitializeVariable();

        // The current build index plus one, so index 3 loads scene 4.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
