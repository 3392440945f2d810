// Stand-in for Unity's UnityEvent: calls its listeners in the order they were added.
namespace UnityEngine.Events;

public class UnityEvent {
    private UnityAction listeners;
    public void AddListener (UnityAction call) => listeners += call;
    public void Invoke () => listeners?.Invoke();
}
