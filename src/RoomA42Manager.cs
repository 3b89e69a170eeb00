/*
 * Runs a locked door. Using the KEY item sets KEY to 2 and opens the door with a short animation,
 * while without the key a message is shown. changeAction rebuilds the open or closed layout from
 * the KEY value and toggles the hint button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class RoomA42Manager : Room00Mgr {
    public Image doorImg;
    public Button doorBtn;
    public Button roomBtn;

    public Button hintBtn;

    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        // Only 2 counts as open, because that is the value pushEvent writes; any other value,
        // including 1, shows the closed door.
        if(mgr.itemDic["KEY"] == 2) {
            roomBtn.gameObject.SetActive(true);
            doorImg.gameObject.SetActive(true);
            doorBtn.gameObject.SetActive(false);
        } else {
            roomBtn.gameObject.SetActive(false);
            doorImg.gameObject.SetActive(false);
            doorBtn.gameObject.SetActive(true);
        }

        if(mgr.hintMode == 1) {
            hintBtn.gameObject.SetActive(true);
        } else {
            hintBtn.gameObject.SetActive(false);
        }  
    }

    public void pushEvent(int index) {
        if(mgr.isSelected("KEY")) {
            mgr.updateValue("KEY", 2);
            StartCoroutine(doorAnime());
        } else {
            mgr.showMessage("鍵がかかっている");
        }
    }

    /// <summary>
    /// Clears sousaFlg for the 0.5 s between the door sound and showing the open door and room
    /// button.
    /// </summary>
    IEnumerator doorAnime() {
        mgr.sousaFlg = false;
        doorBtn.gameObject.SetActive(false);
        mgr.soundMgr.playSE(SoundMgr.SOUND_DOOR_DOOR);
        yield return new WaitForSeconds(0.5f);
        doorImg.gameObject.SetActive(true);
        roomBtn.gameObject.SetActive(true);
        mgr.sousaFlg = true;
    }

	// Update is called once per frame
	void Update () {
	}
}
