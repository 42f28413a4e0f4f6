/*
 * Any collider entering this trigger makes the game manager clear the level.
 */
using UnityEngine;


public class EndTrigger : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        FindObjectOfType<GameManager>().LevelClear();
    }
}
