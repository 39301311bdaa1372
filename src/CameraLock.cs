/*
 * Keeps the camera at the offset it had from this object at start, moving it along every frame.
 */
using UnityEngine;

public class CameraLock : MonoBehaviour
{

    public GameObject m_Camera;
    Transform m_Camera_Transform;
    Transform m_Transform;
    Vector3 m_Delta;


    void Start ()
    {
        m_Transform = GetComponent<Transform>();
        m_Camera_Transform = m_Camera.GetComponent<Transform>();
        // The offset is captured once, so later camera moves are overwritten next frame.
        m_Delta = m_Camera_Transform.position - m_Transform.position;
    }

    void Update ()
    {
        m_Camera_Transform.position = m_Transform.position + m_Delta;
    }
}
