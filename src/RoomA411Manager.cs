/*
 * Runs room A411, where four direction buttons light up while held and a CHAIR item can be placed.
 * touchDown and touchUp show and hide the image for the pressed direction, remembering it in
 * selected, but only while CHAIR is not the selected item. Using CHAIR through pushEvent sets its
 * value to 2 and plays a timed coroutine. After that, changeAction shows the chair and hides the
 * buttons whenever CHAIR is 2, and it also toggles the hint buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class RoomA411Manager : Room00Mgr {
    public Image chairImg;
    public Image upImg;
    public Image leftImg;
    public Image downImg;
    public Image rightImg;
    public GameObject btns;
    public Image suidouImg1;
    public Image suidouImg2;
    /// <summary>
    /// Stores the direction last pressed in touchDown, 1 to 4. touchUp hides the image for this
    /// value rather than for its own index, so a release over another button still clears the lit
    /// image.
    /// </summary>
    int selected;
    public Button hintBtn1;
    public Button hintBtn2;


    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        // Every overlay image is hidden at the start of each refresh, so no held or animating
        // state carries over.
        upImg.gameObject.SetActive(false);
        leftImg.gameObject.SetActive(false);
        downImg.gameObject.SetActive(false);
        rightImg.gameObject.SetActive(false);
        suidouImg1.gameObject.SetActive(false);
        suidouImg2.gameObject.SetActive(false);

        // The value 2 is the one pushEvent writes when the chair is placed.
        if(mgr.itemDic["CHAIR"] == 2) {
            btns.gameObject.SetActive(false);
            chairImg.gameObject.SetActive(true);
        } else {
            btns.gameObject.SetActive(true);
            chairImg.gameObject.SetActive(false);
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
        if(mgr.isSelected("CHAIR")) {
            mgr.soundMgr.playSE(SoundMgr.SOUND_CHAIR_SWITCH);
            mgr.updateValue("CHAIR", 2);
            StartCoroutine(chairAnime());
        }
    }

    /// <summary>
    /// Holds sousaFlg false for four seconds in total. It waits 1.0 s, shows the first image, waits
    /// 0.5 s and starts the water sound, waits 0.5 s and shows the second image, then waits 2.0 s
    /// before hiding both images and stopping the sound.
    /// </summary>
    IEnumerator chairAnime() {
        mgr.sousaFlg = false;
        btns.gameObject.SetActive(false);
        upImg.gameObject.SetActive(false);
        leftImg.gameObject.SetActive(false);
        downImg.gameObject.SetActive(false);
        rightImg.gameObject.SetActive(false);
        chairImg.gameObject.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        suidouImg1.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        mgr.soundMgr.playSE(SoundMgr.SOUND_WATER);
        yield return new WaitForSeconds(0.5f);
        suidouImg2.gameObject.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        mgr.soundMgr.stopSE(SoundMgr.SOUND_WATER);
        suidouImg1.gameObject.SetActive(false);
        suidouImg2.gameObject.SetActive(false);
        mgr.sousaFlg = true;
    }

    public void touchDown(int index) {
        if(!mgr.isSelected("CHAIR")) {
            mgr.soundMgr.playSE(SoundMgr.SOUND_CHAIR_SWITCH);
            // An index outside 1 to 4 lights nothing, but it is still stored and still plays the
            // sound and shows the message.
            if(index == 1) {
                upImg.gameObject.SetActive(true);
            } else if(index == 2) {
                leftImg.gameObject.SetActive(true);
            } else if(index == 3) {
                downImg.gameObject.SetActive(true);
            } else if(index == 4) {
                rightImg.gameObject.SetActive(true);
            }
            selected = index;
            mgr.showMessage("色が変わった");
        }
    }

    public void touchUp(int index) {
        if(!mgr.isSelected("CHAIR")) {
            mgr.soundMgr.playSE(SoundMgr.SOUND_CHAIR_SWITCH);
            if(selected == 1) {
                upImg.gameObject.SetActive(false);
            } else if(selected == 2) {
                leftImg.gameObject.SetActive(false);
            } else if(selected == 3) {
                downImg.gameObject.SetActive(false);
            } else if(selected == 4) {
                rightImg.gameObject.SetActive(false);
            }
            mgr.showMessage("色が戻った");
        }
    }

	// Update is called once per frame
	void Update () {
	}
}
