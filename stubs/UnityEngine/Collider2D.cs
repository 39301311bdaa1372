// Unity engine stand-in
namespace UnityEngine;

public class Collider2D : Component
{
}
