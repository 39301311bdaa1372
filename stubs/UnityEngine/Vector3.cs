// Unity engine stand-in
namespace UnityEngine;

/// <summary>
/// Tiny nonzero lengths are still divided; Unity returns zero below 1e-5.
/// </summary>
public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public Vector3 normalized => MathF.Sqrt(x * x + y * y + z * z) is var length && length > 0 ? new Vector3(x / length, y / length, z / length) : this;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
}
