/*
 * Makes a thrown granade pulse every 15th frame, emitting small sonar particles and playing its
 * sound.
 */
using UnityEngine;

public class PulseGranade : MonoBehaviour
{

    AudioSource m_Source;
    int particleCount = 100;

    void Start ()
    {
        m_Source = GetComponent<AudioSource>();
    }

    void Update ()
    {
        if (Time.frameCount % 15 == 0)
        {
            SonarSpawner.SpawnSmallParticles(transform.position, particleCount);

            m_Source.volume = particleCount / 100.0f;
            m_Source.Play();

            if (particleCount > 10)
            {
                // Count falls by 2 each pulse down to a floor of 10, so volume goes 1.0, 0.98 …
                // 0.1.
                particleCount -= 2;
            }
        }
    }
}
