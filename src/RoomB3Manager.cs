/*
 * Shows the HAMMER image once the item value is nonzero, so it stays in step with RoomB31Manager.
 * It also toggles the hint button by hintMode, and pushEvent does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomB3Manager : Room00Mgr {
    public Image hammerImg;
    public Button hintBtn;

    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        if(mgr.itemDic["HAMMER"] != 0) {
            hammerImg.gameObject.SetActive(true);
        } else {
            hammerImg.gameObject.SetActive(false);
        }

        if(mgr.hintMode == 1) {
            hintBtn.gameObject.SetActive(true);
        } else {
            hintBtn.gameObject.SetActive(false);
        }
    }

    public void pushEvent(int index) {
    }

	// Update is called once per frame
	void Update () {
	}
}
