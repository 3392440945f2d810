using UnityEngine;
using UnityEngine.SceneManagement;

public class Cog : MonoBehaviour {
    // Use this for initialization
    void Start () { }

    // Update is called once per frame
    void Update () { }

    public void ClickCog() {
        // Always loads build index 1, whatever scene is active.
        SceneManager.LoadScene(1);
    }
}
