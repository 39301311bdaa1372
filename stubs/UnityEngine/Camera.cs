// Unity engine stand-in
namespace UnityEngine;

/// <summary>
/// A fixed 800×600 screen at 50 pixels a unit, unlike Unity's projection.
/// </summary>
public class Camera : Component
{
    public const float ScreenWidth = 800, ScreenHeight = 600, PixelsPerUnit = 50;

    public Vector3 WorldToScreenPoint(Vector3 position) => new(ScreenWidth / 2 + (position.x - transform.position.x) * PixelsPerUnit,
        ScreenHeight / 2 + (position.y - transform.position.y) * PixelsPerUnit, 0);
}
