// Unity engine stand-in
namespace UnityEngine;

public struct ParticleCollisionEvent
{
    public Vector3 intersection;
}
