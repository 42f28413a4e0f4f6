/*
 * Drifts an obstacle sideways at a random speed and direction, reversing it once each time it
 * passes beyond the floor's extent.
 */
using System;
using UnityEngine;

public class ObsticleMove : MonoBehaviour
{
    public Transform padlo;
    public Transform akadaly;
    public Rigidbody rb;
    public float speed = 0f;
    private bool right = false;
    private bool tooMutch = false;
    
    void Start()
    {
        // Seeded from a new GUID's hash, so each obstacle gets its own sequence.
        System.Random r = new System.Random(Guid.NewGuid().GetHashCode());
        if (r.Next() % 2 == 0)
            right = true;
        // Adds between 0 and 10 to the speed set in the Inspector.
        speed += 10f * (float)r.NextDouble();
    }
    
    void FixedUpdate()
    {
        // Compares outer edges by absolute x: an obstacle of scale 2 at x 3 reaches 4, which is
        // inside a floor of scale 10 at x 0, reaching 5.
        if(akadaly.localScale.x/2 + Math.Abs(akadaly.position.x) <= padlo.localScale.x/2 + Math.Abs(padlo.position.x))
        {
            // Pushes while inside the floor bounds.
            if (right)
                rb.AddForce(speed * Time.fixedDeltaTime, 0, 0, ForceMode.VelocityChange);
            else
                rb.AddForce(-speed * Time.fixedDeltaTime, 0, 0, ForceMode.VelocityChange);
            tooMutch = false;
        }
        else
        {
            // Makes the reversal happen only once per exit, until the obstacle is back inside.
            if (!tooMutch)
            {
                tooMutch = true;
                rb.AddForce(-rb.velocity.x, 0, 0, ForceMode.VelocityChange);
                if (right)
                {
                    right = false;
                    rb.AddForce(-speed / 2, 0, 0, ForceMode.VelocityChange);
                }
                else
                {
                    right = true;
                    rb.AddForce(speed / 2, 0, 0, ForceMode.VelocityChange);
                }
            }
        }
    }
}
