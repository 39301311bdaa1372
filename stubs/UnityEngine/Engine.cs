// Unity engine stand-in
namespace UnityEngine;

/// <summary>
/// Time advances a fixed 0.1 seconds a frame; Unity measures real frame time.
/// </summary>
public static class Engine
{
    public static readonly List<GameObject> Objects = [];

    static List<MonoBehaviour> Scripts() => Objects.Where(o => o.activeSelf).SelectMany(o => o.Scripts).ToList();

    public static void Frame()
    {
        Time.frameCount++;
        Time.time += 0.1f;
        while (Scripts().FirstOrDefault(s => !s.started) is MonoBehaviour fresh)
        {
            fresh.started = true;
            fresh.Call("Start");
        }
        Scripts().ForEach(s => s.Call("Update"));
        Input.EndFrame();
    }
}
