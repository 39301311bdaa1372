// Unity engine stand-in
namespace UnityEngine;

/// <summary>
/// Objects made with new stay out of Engine.Objects and never run scripts, unlike Unity's.
/// </summary>
public class GameObject : Object
{
    internal readonly List<Component> components = [];
    public string name, tag;
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
    }

    public Transform transform => GetComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    internal IEnumerable<MonoBehaviour> Scripts => components.OfType<MonoBehaviour>();

    public bool CompareTag(string tag) => this.tag == tag;

    public void SetActive(bool value) => activeSelf = value;

    public void SendMessage(string methodName, object value) => Scripts.ToList().ForEach(s => s.Call(methodName, value));
}
