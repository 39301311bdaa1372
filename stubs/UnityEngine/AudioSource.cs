// Unity engine stand-in
namespace UnityEngine;

public class AudioSource : Behaviour
{
    public float volume = 1;
    public int plays;

    public void Play() => plays++;
}
