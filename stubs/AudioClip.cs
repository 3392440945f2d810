// Stand-in for Unity's AudioClip: a blank placeholder, as there is no audio.
namespace UnityEngine;

public class AudioClip : Object { }
