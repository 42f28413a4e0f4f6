/*
 * Hitting a collider tagged "akadály" disables player movement and ends the game.
 */
using UnityEngine;

public class PlayerCollision : MonoBehaviour
{
    public JátékosMozgás mozog;

    void OnCollisionEnter(Collision collision)
    {
        if(collision.collider.tag == "akadály")
        {
            mozog.enabled = false;
            FindObjectOfType<GameManager>().EndGame();
        }
    }
}
