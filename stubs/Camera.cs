// Stand-in for Unity's Camera: nothing is rendered; screen and world share one plane.
using System.Linq;

namespace UnityEngine;

public class Camera : Behaviour {
    public static Camera main => GameObject.Active().Where(o => o.tag == "MainCamera")
        .SelectMany(o => o.components.OfType<Camera>()).FirstOrDefault(c => c.enabled);

    public Vector3 ScreenToWorldPoint (Vector3 position) => new Vector3(position.x, position.y, transform.position.z + position.z);
}
