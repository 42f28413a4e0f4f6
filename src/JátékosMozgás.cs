/*
 * Pushes the player's Rigidbody forward every physics step and steers it sideways from keys or a
 * touch. Falling to y -1 or lower ends the game, and triggers call Jump and Fall.
 */
using UnityEngine;

public class JátékosMozgás : MonoBehaviour
{
    public Rigidbody rb;
    public float előre = 1000f;
    public float oldalra = 700f;
    public float fel = 700f;
    public float le = 700f;

    void FixedUpdate()
    {
        // Uses the default force mode, so unlike the steering pushes this acceleration depends on
        // the body's mass.
        rb.AddForce(0, 0, előre * Time.fixedDeltaTime);

        if(Input.GetKey("d") || Input.GetKey(KeyCode.RightArrow))
            rb.AddForce(oldalra * Time.fixedDeltaTime, 0, 0, ForceMode.VelocityChange);

        if(Input.GetKey("a") || Input.GetKey(KeyCode.LeftArrow))
            rb.AddForce(-oldalra * Time.fixedDeltaTime, 0, 0, ForceMode.VelocityChange);

        if(Input.GetKey("w"))
        {
            // Holding W raises the forward force by one per physics step, permanently.
            előre++;
        }
        if(rb.position.y <= -1f)
        {
            // Runs every step while the body is low, but EndGame ignores calls after the first.
            FindObjectOfType<GameManager>().EndGame();
        }

        if(Input.touchCount > 0)
        {
            // A touch on the left half of the screen steers left, on the right half right.
            if (Input.GetTouch(0).position.x <= Screen.width / 2)
                rb.AddForce(-oldalra * Time.fixedDeltaTime, 0, 0, ForceMode.VelocityChange);
            else
                rb.AddForce(oldalra * Time.fixedDeltaTime, 0, 0, ForceMode.VelocityChange);
        }
    }

    public void Jump()
    {
        rb.AddForce(0, fel * Time.fixedDeltaTime, 0, ForceMode.VelocityChange);
    }
    
    public void Fall()
    {
        rb.AddForce(0, -le * Time.fixedDeltaTime, 0, ForceMode.VelocityChange);
    }

}
