/*
 * Toggles muting of the music player's AudioSource and sets the Animator's IsMuted flag to match.
 */
using UnityEngine;

public class MuteButton : MonoBehaviour
{
    private AudioSource audioSource;
    private bool IsMuted;

    private void OnEnable()
    {
        audioSource = GameObject.FindGameObjectWithTag("MusicPlayer").GetComponent<AudioSource>();
    }

    public void muteButton()
    {
        IsMuted = !IsMuted;
        GetComponent<Animator>().SetBool("IsMuted", IsMuted);
        audioSource.mute = !audioSource.mute;
    }
}
