/*
 * Each frame, turns the drone head about the z axis to line it up with the player.
 */
using UnityEngine;

public class DroneBehaviour : MonoBehaviour {

    public Transform Player;
    public Transform DroneHead;
	
	// Update is called once per frame
	void Update ()
    {
        var direction = (DroneHead.transform.position - Player.position).normalized;
        var angle = Mathf.Atan2(direction.y, direction.x);
        // Half-angle sin and cos build a z-axis quaternion, aligning the head's x axis with the
        // player-to-head direction.
        DroneHead.transform.localRotation = new Quaternion(0.0f, 0.0f, Mathf.Sin(angle / 2), Mathf.Cos(angle / 2));
    }
}
