/*
 * Any collider entering this trigger pushes the player body downward once.
 */
using UnityEngine;


public class FallTrigger : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        FindObjectOfType<JátékosMozgás>().Fall();
    }
}
