// Unity engine stand-in
namespace UnityEngine;

/// <summary>
/// Instantiate copies no children and Destroy acts at once, unlike Unity's end-of-frame Destroy.
/// </summary>
public class Object
{
    public static Object Instantiate(Object original) => original is GameObject { transform: var t } ? Instantiate(original, t.position, t.localRotation) : null;

    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var source = (GameObject)original;
        var clone = new GameObject(source.name) { tag = source.tag };
        clone.components.AddRange(source.components.Skip(1).Select(c => c.Copy(clone)));
        clone.transform.position = position;
        clone.transform.localRotation = rotation;
        Engine.Objects.Add(clone);
        return clone;
    }

    public static void Destroy(Object obj) => Engine.Objects.Remove((GameObject)obj);
}
