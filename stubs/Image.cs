// Stand-in for Unity's UI Image: nothing is drawn; it is only on or off.
namespace UnityEngine.UI;

public class Image : Behaviour { }
