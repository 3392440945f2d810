// Stand-in for Unity's UnityEngine.Object (Unity can't run here): names, copies, and destruction at
// the end of the frame, after which the object is == null.
using System.Collections.Generic;

namespace UnityEngine;

public class Object {
    public string name;
    internal bool destroyed;
    internal static readonly List<(Object obj, float due)> doomed = new List<(Object obj, float due)>();

    public static GameObject Instantiate (GameObject original) =>
        Instantiate(original, original.transform.position, original.transform.rotation);

    public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
        var copies = new Dictionary<Object, Object>();
        GameObject.hold++;
        GameObject copy = original.Copy(null, copies);
        foreach (Object part in copies.Values) {
            (part as Component)?.Remap(copies);
        }
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        if (--GameObject.hold == 0 && !copy.prefab) {
            copy.WakeTree();
        }
        return copy;
    }

    public static void Destroy (Object obj, float seconds = 0f) => doomed.Add((obj, Time.time + seconds));

    /// <summary>
    /// Marks any object, a child too, unlike Unity, where this works only on root objects.
    /// </summary>
    public static void DontDestroyOnLoad (Object target) =>
        ((target as GameObject) ?? ((Component)target).gameObject).kept = true;

    internal virtual void DestroyNow () => destroyed = true;

    internal static void DestroyDue () {
        var due = doomed.FindAll(d => d.due <= Time.time + 1e-4f);
        doomed.RemoveAll(due.Contains);
        due.ForEach(d => d.obj.DestroyNow());
    }

    private static bool Dead (Object obj) => (object)obj == null || obj.destroyed;
    public static bool operator == (Object a, Object b) => (object)a == b || (Dead(a) && Dead(b));
    public static bool operator != (Object a, Object b) => !(a == b);
    public static implicit operator bool (Object obj) => !Dead(obj);
}
