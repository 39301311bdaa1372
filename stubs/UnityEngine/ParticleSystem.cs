// Unity engine stand-in
namespace UnityEngine;

/// <summary>
/// Particles stay at the emitter forever; Unity's move and expire.
/// </summary>
public class ParticleSystem : Component
{
    public Vector3[] particles = [];
    (GameObject other, int frame, ParticleCollisionEvent e)[] hits = [];

    public void Emit(int count) => particles = [.. particles, .. Enumerable.Repeat(transform.position, count)];

    public void Clear() => particles = [];

    public void AddCollisionEvent(GameObject other, ParticleCollisionEvent e) => hits = [.. hits, (other, Time.frameCount, e)];

    public void GetCollisionEvents(GameObject other, List<ParticleCollisionEvent> events) =>
        events.AddRange(hits.Where(h => h.other == other && h.frame == Time.frameCount).Select(h => h.e));
}
