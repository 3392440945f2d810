// Stand-in for Unity's UI Text: nothing is drawn; it keeps its text.
namespace UnityEngine.UI;

public class Text : Behaviour {
    public string text = "";
}
