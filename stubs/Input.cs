// Stand-in for Unity's Input: the touches that Host gives for this frame.
namespace UnityEngine;

public static class Input {
    internal static Touch[] touches = new Touch[0];
    public static int touchCount => touches.Length;
    public static Touch GetTouch (int index) => touches[index];
}
