using UnityEngine;

public class DontDestroy : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Keeps this object and its children across scene loads.
		DontDestroyOnLoad (this.gameObject);
	}
}
