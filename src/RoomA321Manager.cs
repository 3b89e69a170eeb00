/*
 * Runs a five-panel dial puzzle. Each press of a panel button steps that panel through the sprites
 * in panelSps. When the joined panel indices match the target string, the solved flag SUIHANKI is
 * stored in PlayerPrefs and the view moves to room A32. changeAction shows or hides the two hint
 * buttons according to mgr.hintMode.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class RoomA321Manager : Room00Mgr {
    public Button hintBtn1;
    public Button hintBtn2;

    public Sprite[] panelSps;
    public Image[] panelImgs;
    public GameObject btns;
    /// <summary>
    /// Holds the current sprite index of each panel. It is sized to five in Start, so pushEvent
    /// expects index 0 to 4.
    /// </summary>
    int[] btnArray;
    public Image suihanImg1;


    void Start() {
        btnArray = new int[5];
        suihanImg1.gameObject.SetActive(false);
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        if(mgr.hintMode == 1) {
            hintBtn1.gameObject.SetActive(true);
            hintBtn2.gameObject.SetActive(true);
        } else {
            hintBtn1.gameObject.SetActive(false);
            hintBtn2.gameObject.SetActive(false);
        }
    }

    public void pushEvent(int index) {
        int num = btnArray[index];
        num++;
        // Wraps back to the first sprite. With three sprites the index runs 0, 1, 2, 0.
        if(num == panelSps.Length) {
            num = 0;
        }
        btnArray[index] = num;
        panelImgs[index].sprite = panelSps[num];

        // The indices are joined with no separator, so an index of 10 or more adds two characters
        // to the string.
        string ans = string.Format("{0}{1}{2}{3}{4}", btnArray[0], btnArray[1], btnArray[2], btnArray[3], btnArray[4]);
        if(ans == "501009") {
            mgr.soundMgr.playSE(SoundMgr.SOUND_CORRECT);
            StartCoroutine(correctAnime());
        } else {
            mgr.soundMgr.playSE(SoundMgr.SOUND_CHANGE);
        }
    }

    IEnumerator correctAnime() {
        // The flag is stored before the waits, so the solved state persists even if the coroutine
        // is cut short.
        PlayerPrefs.SetInt("SUIHANKI", 1);
        btns.gameObject.SetActive(false);
        mgr.sousaFlg = false;
        yield return new WaitForSeconds(1.0f);
        suihanImg1.gameObject.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        mgr.sousaFlg = true;
        mgr.soundMgr.playSE(SoundMgr.SOUND_SUIHANJA);
        mgr.PushRoomBtn("A32");
    }

	// Update is called once per frame
	void Update () {
	}
}
