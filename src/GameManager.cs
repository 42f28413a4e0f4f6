/*
 * Ends a run once and reloads the current scene after a delay; a cleared level shows a panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Guards EndGame so repeated calls schedule only one restart.
    /// </summary>
    private bool IsEnded = false;
    public float delay = 2f;
    public GameObject UI1;
    
    public void EndGame()
    {
        if (!IsEnded)
        {
            IsEnded = true;
            Debug.Log("Game Over!");
            Invoke("Restart", delay);
        }
    }

    public void LevelClear()
    {
        Debug.Log("Level Cleared!");
        UI1.SetActive(true);
    }

    void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
