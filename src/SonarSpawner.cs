/*
 * Keeps one shared particle system each for large pulses, small pulses and outlines, reached
 * through static methods. InitialiseParticles must assign the three prefabs and call Initialise
 * before any spawn or kill call. Each spawn moves the matching system's transform to the location
 * and then emits there.
 */
using UnityEngine;


public static class SonarSpawner
{
    public static GameObject m_LargePulse;
    public static GameObject m_SmallPulse;
    public static GameObject m_Outline;

    static ParticleSystem m_LargeParticle;
    static ParticleSystem m_SmallParticle;
    static ParticleSystem m_OutlineParticle;
    static Transform m_LargeTransform;
    static Transform m_SmallTransform;
    static Transform m_OutlineTransform;


    public static void Initialise ()
    {
        // Each prefab field is replaced by its clone, so a second Initialise would clone the
        // clones.
        m_LargePulse = GameObject.Instantiate(m_LargePulse) as GameObject;
        m_SmallPulse = GameObject.Instantiate(m_SmallPulse) as GameObject;
        m_Outline = GameObject.Instantiate(m_Outline) as GameObject;

        m_OutlineParticle = m_Outline.GetComponent<ParticleSystem>();
        m_OutlineTransform = m_Outline.GetComponent<Transform>();

        m_LargeParticle = m_LargePulse.GetComponent<ParticleSystem>();
        m_LargeTransform = m_LargePulse.GetComponent<Transform>();

        m_SmallParticle = m_SmallPulse.GetComponent<ParticleSystem>();
        m_SmallTransform = m_SmallPulse.GetComponent<Transform>();
    }

    public static void SpawnLargeParticles (Vector3 location, int count)
    {
        m_LargeTransform.position = location;
        // The transform is moved before Emit so the new particles start at the given location.
        m_LargeParticle.Emit(count);
    }

    public static void SpawnSmallParticles(Vector3 location, int count)
    {
        m_SmallTransform.position = location;
        m_SmallParticle.Emit(count);
    }

    public static void SpawnOutline(Vector3 location)
    {
        m_OutlineTransform.position = location;
        // Emits exactly one outline particle per call.
        m_OutlineParticle.Emit(1);
    }

    public static void KillAllParticles()
    {
        // Clear removes live particles from all three systems.
        m_OutlineParticle.Clear();
        m_SmallParticle.Clear();
        m_LargeParticle.Clear();
    }
}
