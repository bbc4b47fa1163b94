/*
 * Each frame shows the sprite indexed by the main camera's Gameplay turn, and hides it through
 * zero alpha when that entry is null or ShowForPlayer is not showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class WatchPlayer : MonoBehaviour {

    public Sprite[] images;

    void Start () {
        
    }
    
    void Update () {
        // A turn below zero leaves the image unchanged; any other turn must be less than the
        // images length.
        if (Camera.main.GetComponent<Gameplay> ().Turn > -1) {
            GetComponent<Image> ().sprite = images [Camera.main.GetComponent<Gameplay> ().Turn];
            if (images [Camera.main.GetComponent<Gameplay> ().Turn] == null) {
                GetComponent<Image> ().color = new Color32 (255, 255, 225, 0);
            } else {
                if (GetComponent<ShowForPlayer> () == null) {
                    GetComponent<Image> ().color = new Color32 (255, 255, 225, 255);
                } else {
                    if (GetComponent<ShowForPlayer> ().Showing) {
                        GetComponent<Image> ().color = new Color32 (255, 255, 225, 255);
                    } else {
                        GetComponent<Image> ().color = new Color32 (255, 255, 225, 0);
                    }
                }
            }
            
        }
    }
}
