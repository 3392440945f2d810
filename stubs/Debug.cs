// Stand-in for Unity's Debug: logs go to the console; lines are not drawn (there is no renderer).
using System;

namespace UnityEngine;

public static class Debug {
    public static void Log (object message) => Console.WriteLine(message);
    public static void LogError (object message) => Console.Error.WriteLine(message);
    public static void DrawLine (Vector3 start, Vector3 end) { }
}
