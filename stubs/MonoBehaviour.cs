// Stand-in for Unity's MonoBehaviour: messages sent by name (public or private), coroutines, and the
// frame's Start and Update passes.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine;

public class MonoBehaviour : Behaviour {
    internal static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame, float time)> routines = new List<(MonoBehaviour owner, IEnumerator routine, int frame, float time)>();

    /// <summary>
    /// Returns nothing, unlike Unity, which returns a Coroutine handle.
    /// </summary>
    public void StartCoroutine (IEnumerator routine) {
        if (routine.MoveNext()) {
            // Any yielded value other than WaitForSeconds waits one frame here, a nested routine
            // included, whereas Unity waits for a yielded coroutine to finish.
            float wait = routine.Current is WaitForSeconds pause ? pause.seconds : 0f;
            routines.Add((this, routine, Time.frameCount + 1, Time.time + wait));
        }
    }

    internal void Wake () {
        if (!awoken) {
            awoken = true;
            Send("Awake");
        }
        if (enabled && !onEnabled && !destroyed) {
            onEnabled = true;
            Send("OnEnable");
        }
    }

    internal void Sleep () {
        if (onEnabled) {
            onEnabled = false;
            Send("OnDisable");
        }
    }

    internal void Send (string message, params object[] arguments) {
        MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        try {
            if (method?.GetParameters().Length == arguments.Length) {
                method.Invoke(this, arguments);
            }
        } catch (TargetInvocationException e) {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
    }

    private bool Playing () => !destroyed && enabled && gameObject.activeInHierarchy;
    private static MonoBehaviour[] Scripts () => GameObject.all.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

    internal static void StartAll () {
        foreach (MonoBehaviour script in Scripts().Where(s => s.awoken && !s.started && s.Playing())) {
            script.started = true;
            script.Send("Start");
        }
    }

    internal static void UpdateAll () {
        foreach (MonoBehaviour script in Scripts().Where(s => s.started && s.Playing())) {
            script.Send("Update");
        }
    }

    internal static void ResumeAll () {
        foreach (var waiting in routines.ToArray()) {
            if (waiting.frame <= Time.frameCount && waiting.time <= Time.time + 1e-4f) {
                routines.Remove(waiting);
                if (waiting.owner && waiting.owner.gameObject.activeInHierarchy) {
                    waiting.owner.StartCoroutine(waiting.routine);
                }
            }
        }
    }
}
