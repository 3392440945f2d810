/*
 * Switches between the main camera and the one tagged ZoomCamera; Start enables only the main one,
 * and each ZoomCamera call flips both.
 */
using UnityEngine;

public class CameraZoon : MonoBehaviour {

    private Camera normalCamera;
    private Camera zoomedCamera;

    void Start () {
        normalCamera = Camera.main;
        zoomedCamera = GameObject.FindWithTag("ZoomCamera").GetComponent<Camera>();
        normalCamera.enabled = true;
        zoomedCamera.enabled = false;
    }

    public void ZoomCamera () {
        normalCamera.enabled = !normalCamera.enabled;
        zoomedCamera.enabled = !zoomedCamera.enabled;
    }
}
