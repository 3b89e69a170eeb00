/*
 * Mirrors two persisted puzzle flags, REIZOUKO1 and SUIHANKI, as the visibility of one image each
 * whenever changeAction runs. A missing key reads as 0 and hides its image, and pushEvent does
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomA3Manager : Room00Mgr {
    public Image reizoukoImg;
    public Image suihanImg;


    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        if(PlayerPrefs.GetInt("REIZOUKO1", 0) == 0) {
            reizoukoImg.gameObject.SetActive(false);
        } else {
            reizoukoImg.gameObject.SetActive(true);
        }

        if(PlayerPrefs.GetInt("SUIHANKI", 0) == 0) {
            suihanImg.gameObject.SetActive(false);
        } else {
            suihanImg.gameObject.SetActive(true);
        }
    }

    public void pushEvent(int index) {
    }

	// Update is called once per frame
	void Update () {
	}
}
