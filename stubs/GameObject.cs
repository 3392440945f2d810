// Stand-in for Unity's GameObject: components, tags, activation, finding, and the waking of its
// scripts (Awake once, OnEnable each time it becomes active, OnDisable each time it stops).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object {
    internal static readonly List<GameObject> all = new List<GameObject>();
    internal static int hold;
    internal static bool makingPrefab;
    internal readonly List<Component> components = new List<Component>();
    internal bool prefab, kept;
    private bool activating;
    /// <summary>
    /// Any string is accepted as a tag, unlike Unity, which rejects a tag not defined in the
    /// project.
    /// </summary>
    public string tag = "Untagged";
    public Transform transform;
    public bool activeSelf { get; private set; } = true;

    public GameObject (string name) {
        this.name = name;
        prefab = makingPrefab;
        if (!prefab) {
            all.Add(this);
        }
        transform = Attach(new Transform());
    }

    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
    public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T> () where T : Component, new() => Attach(new T());
    /// <summary>
    /// The name is matched whole, unlike Unity, which reads a name holding '/' as a path down the
    /// hierarchy.
    /// </summary>
    public static GameObject Find (string name) => Active().FirstOrDefault(o => o.name == name);
    public static GameObject FindWithTag (string tag) => FindGameObjectWithTag(tag);
    /// <summary>
    /// An undefined tag gives null in this stub, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag (string tag) => Active().FirstOrDefault(o => o.tag == tag);
    public static GameObject[] FindGameObjectsWithTag (string tag) => Active().Where(o => o.tag == tag).ToArray();
    internal static IEnumerable<GameObject> Active () => all.Where(o => o.activeInHierarchy);

    public void SetActive (bool value) {
        if (activating) {
            Debug.LogError("SetActive(" + value + ") on " + name + " ignored: it is being activated");
        } else if (activeSelf != value) {
            activeSelf = value;
            if (!value) {
                Sleep();
            } else if (hold == 0 && !prefab) {
                activating = true;
                try {
                    WakeTree();
                } finally {
                    activating = false;
                }
            }
        }
    }

    internal T Attach<T> (T component) where T : Component {
        component.gameObject = this;
        components.Add(component);
        if (component is MonoBehaviour script && hold == 0 && !prefab && activeInHierarchy) {
            script.Wake();
        }
        return component;
    }

    internal void WakeTree () {
        foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) {
            if (activeInHierarchy) {
                script.Wake();
            }
        }
        foreach (Transform child in transform.children.ToArray()) {
            if (child.gameObject.activeInHierarchy) {
                child.gameObject.WakeTree();
            }
        }
    }

    private void Sleep () {
        foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) {
            script.Sleep();
        }
        transform.children.ForEach(child => child.gameObject.Sleep());
    }

    internal void SendToScripts (string message, object argument) {
        foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) {
            script.Send(message, argument);
        }
    }

    internal GameObject Copy (Transform parent, Dictionary<Object, Object> copies) {
        var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
        copies[this] = copy;
        copies[transform] = copy.transform;
        copy.transform.position = transform.position;
        copy.transform.rotation = transform.rotation;
        copy.transform.localScale = transform.localScale;
        copy.transform.SetParent(parent);
        foreach (Component component in components.Where(c => c != transform)) {
            copies[component] = copy.Attach(component.Clone());
        }
        transform.children.ForEach(child => child.gameObject.Copy(copy.transform, copies));
        return copy;
    }

    internal override void DestroyNow () {
        if (!destroyed) {
            base.DestroyNow();
            foreach (Component component in components.ToArray()) {
                component.DestroyNow();
            }
            foreach (Transform child in transform.children.ToArray()) {
                child.gameObject.DestroyNow();
            }
            transform.SetParent(null);
            all.Remove(this);
        }
    }
}
