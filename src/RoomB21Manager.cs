/*
 * Runs a door that index 0 toggles open and shut once the REIZOUKO2 flag is set, with a FUKUJIN
 * pickup inside on index 1. isOpen is view state only and is reset to closed in each changeAction.
 * The FUKUJIN value in itemDic decides whether the open door shows the item with its button or the
 * emptied image.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomB21Manager : Room00Mgr {
    public Image doorImg1;
    public Image doorImg2;
    public Button roomBtn;
    public Button doorBtn;
    public Button fukujinBtn;

    bool isOpen;


    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        // Resetting here means the door is shown closed every time the room is refreshed.
        isOpen = false;

        fukujinBtn.gameObject.SetActive(false);
        doorImg1.gameObject.SetActive(false);
        doorImg2.gameObject.SetActive(false);

        if(PlayerPrefs.GetInt("REIZOUKO2", 0) == 0) {
            doorBtn.gameObject.SetActive(false);
            roomBtn.gameObject.SetActive(true);
        } else {
            doorBtn.gameObject.SetActive(true);
            roomBtn.gameObject.SetActive(false);
        }
    }

    public void pushEvent(int index) {
        if(index == 0) {
            if(isOpen) {
                doorImg1.gameObject.SetActive(false);
                doorImg2.gameObject.SetActive(false);
                fukujinBtn.gameObject.SetActive(false);
                isOpen = false;
            } else {
                // After pickup, opening shows only the emptied image and no pickup button.
                if(mgr.itemDic["FUKUJIN"] != 0) {
                    doorImg2.gameObject.SetActive(true);
                } else {
                    doorImg1.gameObject.SetActive(true);
                    fukujinBtn.gameObject.SetActive(true);
                }
                isOpen = true;
            }
        } else if(index == 1) {
            // fukujinBtn is visible only while the door is open and the item is still there, so
            // this path starts from that state.
            if(mgr.updateValue("FUKUJIN", 1)) {
                fukujinBtn.gameObject.SetActive(false);
                doorImg1.gameObject.SetActive(false);
                doorImg2.gameObject.SetActive(true);
            }
        }
    }

	// Update is called once per frame
	void Update () {
	}
}
