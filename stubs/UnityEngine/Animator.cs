// Unity engine stand-in
namespace UnityEngine;

/// <summary>
/// Any name is stored here; Unity warns on parameters its controller lacks.
/// </summary>
public class Animator : Component
{
    readonly Dictionary<string, bool> bools = [];

    public void SetBool(string name, bool value) => bools[name] = value;

    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}
