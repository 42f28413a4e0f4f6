/*
 * Shows how far along z the player has moved since the start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Transform player;
    private float zBegin;
    public Text score;

    void Start()
    {
        zBegin = player.position.z;
    }

    private bool count = true;
    public void setCount(bool c)
    {
        count = c;
    }

    void Update()
    {
        // Format "0" rounds, so 12.6 shows as 13; setCount(false) freezes the last text.
        if(count)
            score.text = (player.position.z - zBegin).ToString("0");
    }
}
