/*
 * Runs a four-panel code entry that becomes live only after NABE_WEIGHT reaches 5. Panel buttons 0
 * to 3 cycle their sprites, and button 4 submits. A correct submit stores RENJI in PlayerPrefs and
 * moves to room C11. changeAction picks one of three states: locked with the panels hidden, open
 * for input, or solved with the panels fixed at the answer and the buttons hidden. inputFlg
 * records whether input is allowed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class RoomC111Manager : Room00Mgr {
    public Sprite[] panelSps;
    public Image[] panelImgs;
    public GameObject btns;
    int[] btnArray;
    public GameObject imgs;
    public Image renjiImg;
    /// <summary>
    /// Set by changeAction. While it is false, pushEvent only shows a message.
    /// </summary>
    public bool inputFlg;
    public Button hintBtn1;
    public Button hintBtn2;

    void Start() {
        btnArray = new int[4];
    }

    public override void setRoomInfo() {
        // Hides the image that correctAnime later shows.
        renjiImg.gameObject.SetActive(false);
    }

    public override void changeAction() {
        if(mgr.hintMode == 1) {
            hintBtn1.gameObject.SetActive(true);
        } else {
            hintBtn1.gameObject.SetActive(false);
        }
        // The second hint button starts hidden and is shown only in the open-for-input state.
        hintBtn2.gameObject.SetActive(false);

        if(PlayerPrefs.GetInt("RENJI", 0) == 0) {
            if(PlayerPrefs.GetInt("NABE_WEIGHT", 0) >= 5) {
                imgs.gameObject.SetActive(true);
                inputFlg = true;

                if(mgr.hintMode == 1) {
                    hintBtn2.gameObject.SetActive(true);
                }
            } else {
                imgs.gameObject.SetActive(false);
                inputFlg = false;
            }
        } else {
            // The solved view sets the sprites directly to 1, 9, 3, 5, matching the answer string,
            // but btnArray is not updated to match.
            panelImgs[0].sprite = panelSps[1];
            panelImgs[1].sprite = panelSps[9];
            panelImgs[2].sprite = panelSps[3];
            panelImgs[3].sprite = panelSps[5];
            imgs.gameObject.SetActive(true);
            btns.gameObject.SetActive(false);
            inputFlg = false;
        }
    }

    public void pushEvent(int index) {
        if(!inputFlg) {
            mgr.showMessage("何も反応しない");
            return;
        }

        // Index 4 is the submit button; any other index must be 0 to 3.
        if(index != 4) {
            int num = btnArray[index];
            num++;
            if(num == panelSps.Length) {
                num = 0;
            }
            btnArray[index] = num;
            panelImgs[index].sprite = panelSps[num];
            mgr.soundMgr.playSE(SoundMgr.SOUND_CHANGE);
        } else {
            // Unlike the other dial puzzles, the answer is checked only on submit, and a wrong
            // submit plays the same sound as a panel change.
            string ans = string.Format("{0}{1}{2}{3}", btnArray[0], btnArray[1], btnArray[2], btnArray[3]);
            if(ans == "1935") {
                mgr.soundMgr.playSE(SoundMgr.SOUND_CORRECT);
                StartCoroutine(correctAnime());
            } else {
                mgr.soundMgr.playSE(SoundMgr.SOUND_CHANGE);
            }
        }
    }

    /// <summary>
    /// Sets RENJI first, then holds sousaFlg false across two one-second waits before playing the
    /// sound and moving to C11.
    /// </summary>
    IEnumerator correctAnime() {
        PlayerPrefs.SetInt("RENJI", 1);
        btns.gameObject.SetActive(false);
        mgr.sousaFlg = false;
        yield return new WaitForSeconds(1.0f);
        renjiImg.gameObject.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        mgr.sousaFlg = true;
        mgr.soundMgr.playSE(SoundMgr.SOUND_RENJI);
        mgr.PushRoomBtn("C11");
    }

	// Update is called once per frame
	void Update () {
	}
}
