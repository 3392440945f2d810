// Stand-in for Unity's LineRenderer: nothing is drawn; it keeps its points.
using System;

namespace UnityEngine;

public class LineRenderer : Component {
    public bool enabled = true;
    public Material material;
    public float widthMultiplier = 1f;
    private Vector3[] positions = new Vector3[0];
    public int positionCount { get => positions.Length; set => Array.Resize(ref positions, value); }
    public void SetPositions (Vector3[] points) => Array.Copy(points, positions, Math.Min(points.Length, positions.Length));
    public Vector3 GetPosition (int index) => positions[index];
}
