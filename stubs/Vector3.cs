// Stand-in for Unity's Vector3; == is Unity's near-equality.
using System;

namespace UnityEngine;

public struct Vector3 {
    public float x, y, z;

    public Vector3 (float x, float y, float z) {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 zero => new Vector3(0f, 0f, 0f);
    public static Vector3 one => new Vector3(1f, 1f, 1f);
    public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;
    public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;
    public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator / (Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
    public static bool operator == (Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
    public static bool operator != (Vector3 a, Vector3 b) => !(a == b);

    public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
        Vector3 toTarget = target - current;
        return toTarget.magnitude <= maxDistanceDelta ? target : current + toTarget.normalized * maxDistanceDelta;
    }
}
