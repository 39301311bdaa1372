// Unity engine stand-in
namespace UnityEngine;

/// <summary>
/// Children don't follow their parent's moves, unlike Unity.
/// </summary>
public class Transform : Component
{
    readonly List<Transform> children = [];
    public Vector3 position;
    public Quaternion localRotation = Quaternion.identity;

    public void SetParent(Transform parent) => parent.children.Add(this);

    public Transform FindChild(string name) => children.Find(c => c.gameObject.name == name);
}
