// Unity engine stand-in
namespace UnityEngine;

/// <summary>
/// Copy clones every field, private ones too, while Unity's Instantiate copies only serialized
/// data.
/// </summary>
public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal Component Copy(GameObject owner)
    {
        var copy = (Component)MemberwiseClone();
        copy.gameObject = owner;
        return copy;
    }
}
