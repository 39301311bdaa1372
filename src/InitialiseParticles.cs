/*
 * Passes three prefabs to the static SonarSpawner and initialises it at start; spawner calls made
 * before this find it unset.
 */
using UnityEngine;

public class InitialiseParticles : MonoBehaviour
{

    public GameObject m_LargePulse;
    public GameObject m_SmallPulse;
    public GameObject m_Outline;


    void Start ()
    {
        SonarSpawner.m_LargePulse = m_LargePulse;
        SonarSpawner.m_SmallPulse = m_SmallPulse;
        SonarSpawner.m_Outline = m_Outline;
        SonarSpawner.Initialise ();
    }

}
