/*
 * Shows the onion image once the persisted ONION flag is set, whether or not the onion has been
 * picked up. It also toggles the two hint buttons by hintMode, and pushEvent does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomB1Manager : Room00Mgr {
    public Image onionImg;
    public Button hintBtn1;
    public Button hintBtn2;

    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        if(PlayerPrefs.GetInt("ONION", 0) == 0) {
            onionImg.gameObject.SetActive(false);
        } else {
            onionImg.gameObject.SetActive(true);
        }

        if(mgr.hintMode == 1) {
            hintBtn1.gameObject.SetActive(true);
            hintBtn2.gameObject.SetActive(true);
        } else {
            hintBtn1.gameObject.SetActive(false);
            hintBtn2.gameObject.SetActive(false);
        }

    }

    public void pushEvent(int index) {
    }

	// Update is called once per frame
	void Update () {
	}
}
