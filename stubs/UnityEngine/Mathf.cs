// Unity engine stand-in
namespace UnityEngine;

public static class Mathf
{
    public static float Sin(float f) => MathF.Sin(f);

    public static float Cos(float f) => MathF.Cos(f);

    public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
}
