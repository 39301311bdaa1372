// Unity engine stand-in
namespace UnityEngine;

/// <summary>A button set here is down or up for one frame.</summary>
public static class Input
{
    static readonly HashSet<string> down = [], up = [];
    public static Vector3 mousePosition;

    public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);

    public static bool GetButtonUp(string buttonName) => up.Contains(buttonName);

    public static void SetButton(string buttonName, bool pressed) => (pressed ? down : up).Add(buttonName);

    internal static void EndFrame()
    {
        down.Clear();
        up.Clear();
    }
}
