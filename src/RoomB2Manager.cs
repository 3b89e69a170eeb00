/*
 * Shows the door open with its room button once the persisted NABE_WEIGHT value is at least 1, and
 * closed otherwise. Pressing the closed door only shows a message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomB2Manager : Room00Mgr {
    public Image doorImg;
    public Button doorBtn;
    public Button roomBtn;


    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        // RoomC111Manager uses a threshold of 5 on the same value, so the two rooms unlock at
        // different points.
        if(PlayerPrefs.GetInt("NABE_WEIGHT", 0) >= 1) {
            doorImg.gameObject.SetActive(true);
            roomBtn.gameObject.SetActive(true);
            doorBtn.gameObject.SetActive(false);
        } else {
            doorImg.gameObject.SetActive(false);
            roomBtn.gameObject.SetActive(false);
            doorBtn.gameObject.SetActive(true);
        }
    }

    public void pushEvent(int index) {
        mgr.showMessage("とても出れそうにない");
    }

	// Update is called once per frame
	void Update () {
	}
}
