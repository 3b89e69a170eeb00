/*
 * Lays out room A32 from the persisted SUIHANKI flag. While it is unset only the room button
 * shows; once set, the image and its button show instead. Pressing that button with DISH selected
 * sets DISH to 2 and DISH_RICE to 1 and hides the button; otherwise a message is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomA32Manager : Room00Mgr {
    public Image suihanImg;
    public Button suihanBtn;
    public Button roomBtn;


    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        // GetInt defaults to 0, so a fresh save shows the unsolved layout.
        if(PlayerPrefs.GetInt("SUIHANKI", 0) == 0) {
            suihanImg.gameObject.SetActive(false);
            roomBtn.gameObject.SetActive(true);
            suihanBtn.gameObject.SetActive(false);
        } else {
            suihanImg.gameObject.SetActive(true);
            roomBtn.gameObject.SetActive(false);
            suihanBtn.gameObject.SetActive(true);
        }
    }

    public void pushEvent(int index) {
        if(mgr.isSelected("DISH")) {
            mgr.updateValue("DISH", 2);
            mgr.updateValue("DISH_RICE", 1);
            suihanBtn.gameObject.SetActive(false);
        } else {
            mgr.showMessage("ご飯が炊けてる");
        }
    }

	// Update is called once per frame
	void Update () {
	}
}
