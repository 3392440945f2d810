// The host's side of the Unity stand-in, for the example and the tests: scenes registered in build
// order with a build delegate, prefabs, frames on a fixed step, touches, and a reset of everything.
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public static class Host {
    private static Touch[] nextTouches;

    public static void AddScene (string name, Action build) => SceneManager.scenes.Add((name, build));

    public static GameObject Prefab (Func<GameObject> build) {
        GameObject.makingPrefab = true;
        try {
            return build();
        } finally {
            GameObject.makingPrefab = false;
        }
    }

    public static void Touch (Vector2 position, TouchPhase phase) =>
        nextTouches = new[] { new Touch { position = position, phase = phase } };

    public static void Frame () {
        Time.frameCount++;
        Time.time += Time.deltaTime;
        Input.touches = nextTouches ?? new Touch[0];
        nextTouches = null;
        MonoBehaviour.StartAll();
        Physics2D.Step();
        MonoBehaviour.UpdateAll();
        MonoBehaviour.ResumeAll();
        Object.DestroyDue();
        SceneManager.LoadPending();
    }

    public static void Run (float seconds) {
        for (float end = Time.time + seconds - 1e-4f; Time.time < end;) {
            Frame();
        }
    }

    public static void Reset () {
        foreach (GameObject o in GameObject.all) {
            o.destroyed = true;
            o.components.ForEach(c => c.destroyed = true);
        }
        GameObject.all.Clear();
        GameObject.hold = 0;
        SceneManager.Clear();
        PlayerPrefs.ints.Clear();
        Object.doomed.Clear();
        MonoBehaviour.routines.Clear();
        Physics2D.touching.Clear();
        Time.time = 0f;
        Time.frameCount = 0;
        nextTouches = null;
    }
}
