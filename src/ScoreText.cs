using UnityEngine;

/// <summary>
/// Gem keeps a reference to it and calls nothing on it.
/// </summary>
public class ScoreText : MonoBehaviour {
}
