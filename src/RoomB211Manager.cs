/*
 * Runs a six-panel dial puzzle in the same way as RoomA321Manager. Each press cycles one panel's
 * sprite. When the joined indices match, REIZOUKO2 is stored in PlayerPrefs and the view moves to
 * room B21 after one second.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class RoomB211Manager : Room00Mgr {
    public Sprite[] panelSps;
    public Image[] panelImgs;
    public GameObject btns;
    int[] btnArray;
    public Button hintBtn;

    void Start() {
        // Six entries, so pushEvent expects indices 0 to 5, and every index starts at 0.
        btnArray = new int[6];
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        if(mgr.hintMode == 1) {
            hintBtn.gameObject.SetActive(true);
        } else {
            hintBtn.gameObject.SetActive(false);
        }
    }

    public void pushEvent(int index) {
        int num = btnArray[index];
        num++;
        if(num == panelSps.Length) {
            num = 0;
        }
        btnArray[index] = num;
        panelImgs[index].sprite = panelSps[num];

        // The answer is checked on every press, so the puzzle is solved the moment the last panel
        // reaches its value, with no confirm button.
        string ans = string.Format("{0}{1}{2}{3}{4}{5}", btnArray[0], btnArray[1], btnArray[2], btnArray[3], btnArray[4], btnArray[5]);
        if(ans == "211322") {
            mgr.soundMgr.playSE(SoundMgr.SOUND_CORRECT);
            StartCoroutine(correctAnime());
        } else {
            mgr.soundMgr.playSE(SoundMgr.SOUND_CHANGE);
        }
    }

    IEnumerator correctAnime() {
        PlayerPrefs.SetInt("REIZOUKO2", 1);
        btns.gameObject.SetActive(false);
        mgr.sousaFlg = false;
        yield return new WaitForSeconds(1.0f);
        mgr.sousaFlg = true;
        mgr.PushRoomBtn("B21");
    }

	// Update is called once per frame
	void Update () {
	}
}
