/*
 * Keeps this object at a fixed offset from the player every frame.
 */
using UnityEngine;

public class PlayerFollow : MonoBehaviour
{
    public Transform player;

    public Vector3 distance;

    void Update()
    {
        transform.position = player.position + distance;
    }
}
