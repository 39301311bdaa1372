// Unity engine stand-in
namespace UnityEngine;

public static class Mathf
{
    public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
}
