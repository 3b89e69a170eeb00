/*
 * Lays out room A41 from shared item state. The hint button follows hintMode, the chair image
 * shows when CHAIR is 2, and HOUTYOU decides between its image (nonzero) and its pickup button
 * (zero).
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomA41Manager : Room00Mgr {
    public Image chairImg;
    public Image houtyoImg;
    public Button houtyoBtn;
    public Button hintBtn;


    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        if(mgr.hintMode == 1) {
            hintBtn.gameObject.SetActive(true);
        } else {
            hintBtn.gameObject.SetActive(false);
        }

        if(mgr.itemDic["CHAIR"] == 2) {
            chairImg.gameObject.SetActive(true);
        } else {
            chairImg.gameObject.SetActive(false);
        }
        if(mgr.itemDic["HOUTYOU"] != 0) {
            houtyoImg.gameObject.SetActive(true);
            houtyoBtn.gameObject.SetActive(false);
        } else {
            houtyoImg.gameObject.SetActive(false);
            houtyoBtn.gameObject.SetActive(true);
        }
    }

    public void pushEvent(int index) {
        // The view changes only when updateValue returns true, so a refused update leaves the
        // button in place.
        if(mgr.updateValue("HOUTYOU", 1)) {
            houtyoBtn.gameObject.SetActive(false);
            houtyoImg.gameObject.SetActive(true);
        }
    }

	// Update is called once per frame
	void Update () {
	}
}
