/*
 * Each frame, finds the object named LevelText and shows the active scene's name in it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelText : MonoBehaviour
{
    [SerializeField]
    Text LevelTextTag;

    void Update()
    {
        LevelTextTag = GameObject.Find("LevelText").GetComponent<Text>();
        
        LevelTextTag.text = SceneManager.GetActiveScene().name;

    }
}
