// Unity engine stand-in
namespace UnityEngine;

public static class Time
{
    public static float time;
    public static int frameCount;
}
