// Stand-in for Unity's Component: a part of a GameObject. A copy takes the component's fields, with
// references into the copied hierarchy pointed at the copy's parts.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component : Object {
    public GameObject gameObject { get; internal set; }
    internal bool awoken, started, onEnabled;
    public Transform transform => gameObject.transform;
    public string tag { get => gameObject.tag; set => gameObject.tag = value; }
    public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();

    /// <summary>
    /// Every instance field is copied, private ones too, unlike Unity, whose Instantiate carries
    /// over only serialized fields.
    /// </summary>
    internal Component Clone () {
        var copy = (Component)Activator.CreateInstance(GetType(), true);
        foreach (FieldInfo field in Fields()) {
            field.SetValue(copy, field.GetValue(this));
        }
        return copy;
    }

    internal void Remap (Dictionary<Object, Object> copies) {
        foreach (FieldInfo field in Fields()) {
            if (field.GetValue(this) is Object value && copies.TryGetValue(value, out Object copy)) {
                field.SetValue(this, copy);
            }
        }
    }

    private IEnumerable<FieldInfo> Fields () {
        for (Type type = GetType(); type != typeof(Component); type = type.BaseType) {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                yield return field;
            }
        }
    }

    internal override void DestroyNow () {
        if (!destroyed) {
            base.DestroyNow();
            gameObject.components.Remove(this);
            (this as MonoBehaviour)?.Sleep();
            if (awoken) {
                (this as MonoBehaviour)?.Send("OnDestroy");
            }
        }
    }
}
