// Unity engine stand-in
namespace UnityEngine;

public class Behaviour : Component
{
}
