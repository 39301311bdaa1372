// Unity engine stand-in
namespace UnityEngine;

/// <summary>A body of mass 1: an impulse adds to its velocity.</summary>
public class Rigidbody2D : Component
{
    public Vector2 velocity;

    public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new(velocity.x + force.x, velocity.y + force.y);
}
