/*
 * Sets the Animator's move flag when the player enters this trigger with moveOnPlayerCollision on,
 * or every frame while startMoving holds.
 */
using UnityEngine;

public class MovableWall : MonoBehaviour
{
    Animator anim;
    public bool startMoving;
    public bool moveOnPlayerCollision;
    void Start ()
    {
        anim = GetComponent<Animator>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player") && moveOnPlayerCollision)
        {
            // The flag is never cleared here, so motion continues once started.
            anim.SetBool("move", true);
        }
    }

    void Update()
    {
        if (startMoving)
        {
            anim.SetBool("move", true);
        }
    }
}
