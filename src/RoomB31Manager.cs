/*
 * Offers the HAMMER item. The button shows while HAMMER is 0. A press that updateValue accepts
 * swaps the button for the image, which is the same swap changeAction makes on refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomB31Manager : Room00Mgr {
    public Image hammerImg;
    public Button hammerBtn;


    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        if(mgr.itemDic["HAMMER"] != 0) {
            hammerImg.gameObject.SetActive(true);
            hammerBtn.gameObject.SetActive(false);
        } else {
            hammerImg.gameObject.SetActive(false);
            hammerBtn.gameObject.SetActive(true);
        }
    }

    public void pushEvent(int index) {
        if(mgr.updateValue("HAMMER", 1)) {
            hammerImg.gameObject.SetActive(true);
            hammerBtn.gameObject.SetActive(false);
        }
    }

	// Update is called once per frame
	void Update () {
	}
}
