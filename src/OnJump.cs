/*
 * Handles player input and hazards: Fire1 emits a large sonar pulse on a cooldown, and holding
 * Fire2 shows an arrow aimed at the mouse. Releasing Fire2 throws a granade that way. Spike
 * triggers return the player to the last Respawn trigger, refill granades, destroy thrown ones and
 * clear all sonar particles.
 */
using UnityEngine;
using System.Collections.Generic;


public class OnJump : MonoBehaviour
{
    public Camera MainCamera;
    public GameObject m_Granade;
    bool isArrowEnabled;
    GameObject m_ArrowPivot;
    List<GameObject> m_Granades;

    /// <summary>
    /// Stays the zero vector until a Respawn trigger is entered.
    /// </summary>
    Vector3 RespawnLocation;
    int GranadeCount = 3; // granades left to throw
    float NextPulseAvaliable = 0.0f;

    void Start ()
    {
        m_ArrowPivot = transform.FindChild ("ArrowPivot").gameObject;
        m_Granades = new List<GameObject>();
    }
	
	void Update ()
    {
        // Emit a large pulse, limited by a cooldown
        if (Input.GetButtonDown("Fire1") && (Time.time > NextPulseAvaliable))
        {
            // With the pulse at t = 10 s, the next one is allowed only after t = 14 s.
            NextPulseAvaliable = Time.time + 4.0f;
            SonarSpawner.SpawnLargeParticles(transform.position, 400);
            GetComponent<AudioSource>().Play();
        }

        if (Input.GetButtonDown("Fire2") && GranadeCount != 0)
        {
            // A granade is spent on press, so it counts even before the throw happens.
            GranadeCount -= 1;
            isArrowEnabled = true;
            m_ArrowPivot.SetActive(true);
        }

        // move the arrow around
        if (isArrowEnabled)
        {
            var screenPoint = Input.mousePosition;
            var playerScreen = MainCamera.WorldToScreenPoint(transform.position);
            // Points from the mouse to the player in screen pixels, the reverse of the throw
            // direction.
            var deltaPoint = new Vector2(playerScreen.x - screenPoint.x, playerScreen.y - screenPoint.y);
            var angle = Mathf.Atan2(deltaPoint.y, deltaPoint.x);
            // Half-angle sin and cos give a z-axis rotation of the arrow pivot.
            m_ArrowPivot.transform.localRotation = new Quaternion(0.0f, 0.0f, Mathf.Sin(angle / 2), Mathf.Cos(angle / 2));


            // on release, lob a granade towards the mouse
            if (isArrowEnabled && Input.GetButtonUp("Fire2"))
            {
                isArrowEnabled = false;
                m_ArrowPivot.SetActive(false);
                // fire granade
                var obj = Instantiate(m_Granade, transform.position - (playerScreen - screenPoint).normalized, Quaternion.identity) as GameObject;
                m_Granades.Add(obj);
                // Negating deltaPoint throws toward the mouse; a mouse 100 px right of the player
                // gives deltaPoint (-100, 0) and an impulse of (3, 0).
                obj.GetComponent<Rigidbody2D>().AddForce(-deltaPoint * 0.03f, ForceMode2D.Impulse);
            }
        }
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        switch (other.tag)
        {
            case "Spike":
                transform.position = RespawnLocation;
                GranadeCount = 3;
                // Only granades thrown since the last reset are tracked, so all of them are
                // removed here.
                foreach (GameObject obj in m_Granades)
                {
                    Destroy(obj);
                }

                m_Granades.Clear();
                SonarSpawner.KillAllParticles();
                break;

            case "Respawn":
                RespawnLocation = transform.position;
                break;

            default:
                break;
        }
    }
}
