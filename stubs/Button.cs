// Stand-in for Unity's UI Button: a press is a call of the method it is wired to.
namespace UnityEngine.UI;

public class Button : Behaviour {
    public bool interactable = true;
}
