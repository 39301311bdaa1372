// Unity engine stand-in
namespace UnityEngine;

public enum ForceMode2D
{
    Impulse
}
