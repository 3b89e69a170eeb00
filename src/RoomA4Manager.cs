/*
 * Lays out room A4 from item state set elsewhere. The chair image shows when CHAIR is 2, and the
 * HOUTYOU image shows when HOUTYOU is nonzero. When KEY is 2 the open door and room button show;
 * otherwise the closed door button shows. pushEvent does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomA4Manager : Room00Mgr {
    public Image doorImg;
    public Image chairImg;
    public Image houtyoImg;
    public Button doorBtn;
    public Button roomBtn;


    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        if(mgr.itemDic["CHAIR"] == 2) {
            chairImg.gameObject.SetActive(true);
        } else {
            chairImg.gameObject.SetActive(false);
        }
        if(mgr.itemDic["HOUTYOU"] != 0) {
            houtyoImg.gameObject.SetActive(true);
        } else {
            houtyoImg.gameObject.SetActive(false);
        }

        // Uses the same test and layout as RoomA42Manager, so both views of the door agree.
        if(mgr.itemDic["KEY"] == 2) {
            roomBtn.gameObject.SetActive(true);
            doorBtn.gameObject.SetActive(false);
            doorImg.gameObject.SetActive(true);
        } else {
            roomBtn.gameObject.SetActive(false);
            doorBtn.gameObject.SetActive(true);
            doorImg.gameObject.SetActive(false);
        }
    }

    public void pushEvent(int index) {
    }

	// Update is called once per frame
	void Update () {
	}
}
