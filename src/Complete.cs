/*
 * Loads the scene whose build index follows the active scene's index.
 */
using UnityEngine;

public class Complete : MonoBehaviour
{
    public void LoadNextLevel()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex + 1);
    }
}
