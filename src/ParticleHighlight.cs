using UnityEngine;
using System.Collections.Generic;

public class ParticleHighlight : MonoBehaviour
{

    /// <summary>
    /// Reused for every collision callback and cleared afterwards, so no list is allocated per hit.
    /// </summary>
    List<ParticleCollisionEvent> events;
    ParticleSystem m_System;

    void Start ()
    {
        events = new List<ParticleCollisionEvent>();
        m_System = GetComponent<ParticleSystem>();
    }

    void OnParticleCollision(GameObject other)
    {
        m_System.GetCollisionEvents(other, events);
        int i = 0;
        foreach (ParticleCollisionEvent e in events) 
        {
	        // Reduce the quantity of particles drawn
	        if (i++ % 2 == 0) 
	        {
		        // Even-indexed events are skipped, so a single collision event draws no outline.
		        continue;
	        }

	        // Now, spawn an outline particle at the collision point
	        SonarSpawner.SpawnOutline(e.intersection);
        }

        events.Clear ();
    }

}
