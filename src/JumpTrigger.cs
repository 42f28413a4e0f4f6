/*
 * Any collider entering this trigger gives the player body one upward push.
 */
using UnityEngine;


public class JumpTrigger : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        FindObjectOfType<JátékosMozgás>().Jump();
    }
}
