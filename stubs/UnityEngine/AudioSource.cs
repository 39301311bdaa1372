// Unity engine stand-in
namespace UnityEngine;

/// <summary>
/// Play only counts calls; no sound plays, unlike Unity.
/// </summary>
public class AudioSource : Component
{
    public float volume = 1;
    public int plays;

    public void Play() => plays++;
}
