// Unity engine stand-in
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// A value sent to a method with no parameters throws here; Unity drops it.
/// </summary>
public class MonoBehaviour : Component
{
    internal bool started;

    internal void Call(string methodName, object value = null) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, value == null ? null : [value]);
}
