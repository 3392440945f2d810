/*
 * Holds one static event bus shared by all scripts across scene loads.
 */
using UnityEngine;
using GameEventBus;

public class GameController : MonoBehaviour {
    public static EventBus Bus = new EventBus();
}
