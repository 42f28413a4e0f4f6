/*
 * Exit closes the running application through Application.Quit.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
    public void Exit()
    {
        Application.Quit();
    }
}
