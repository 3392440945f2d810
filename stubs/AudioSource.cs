// Stand-in for Unity's AudioSource: there is no audio device, so playing only marks it as playing.
namespace UnityEngine;

public class AudioSource : Behaviour {
    public AudioClip clip;
    public bool mute;
    public bool isPlaying { get; private set; }
    public void Play () => isPlaying = true;
    public void PlayOneShot (AudioClip clip, float volumeScale) => isPlaying = true;
}
