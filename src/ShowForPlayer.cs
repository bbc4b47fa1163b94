/*
 * Each frame, this element counts as showing when its Player index is below the PlayerCount of the
 * main camera's Gameplay; without a WatchPlayer component, it also makes the Image opaque or fully
 * transparent to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowForPlayer : MonoBehaviour
{
    public int Player;
    public bool Showing = false;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (GetComponent<WatchPlayer>() == null) {
            // For example, with a PlayerCount of 2, players 0 and 1 show and player 2 hides.
            if (Player < Camera.main.GetComponent<Gameplay>().PlayerCount)
            {
                Showing = true;
                GetComponent<Image>().color = new Color32(255, 255, 225, 255);
            }
            else
            {
                Showing = false;
                GetComponent<Image>().color = new Color32(255, 255, 225, 0);
            }
        } else {
            if (Player < Camera.main.GetComponent<Gameplay>().PlayerCount)
            {
                Showing = true;
            }
            else
            {
                Showing = false;
            }
        }
    }
}
