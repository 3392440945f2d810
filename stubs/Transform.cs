// Stand-in for Unity's Transform: positions are world positions; children move with their parent.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component {
    internal readonly List<Transform> children = new List<Transform>();
    private Transform parentTransform;
    private Vector3 worldPosition;
    /// <summary>
    /// Rotation and scale here don't carry to children, unlike Unity, where both pass down the
    /// hierarchy.
    /// </summary>
    public Quaternion rotation = Quaternion.identity;
    public Vector3 localScale = Vector3.one;
    public Transform parent { get => parentTransform; set => SetParent(value); }
    public int childCount => children.Count;
    public Transform GetChild (int index) => children[index];

    public Vector3 position {
        get => worldPosition;
        set {
            Vector3 moved = value - worldPosition;
            worldPosition = value;
            children.ForEach(child => child.position += moved);
        }
    }

    public void SetParent (Transform newParent) {
        parentTransform?.children.Remove(this);
        parentTransform = newParent;
        newParent?.children.Add(this);
    }
}
