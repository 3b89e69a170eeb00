/*
 * Runs a two-step ONION find. The first press sets the persisted ONION flag and reveals the onion;
 * the second press picks it up through updateValue. changeAction rebuilds the three states: not
 * found, found but not taken, and taken.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomB11Manager : Room00Mgr {
    public Image onionImg1;
    public Image onionImg2;
    public Button onionBtn;


    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        if(PlayerPrefs.GetInt("ONION", 0) == 0) {
            onionBtn.gameObject.SetActive(true);
            onionImg1.gameObject.SetActive(false);
            onionImg2.gameObject.SetActive(false);
        } else {
            if(mgr.itemDic["ONION"] != 0) {
                onionBtn.gameObject.SetActive(false);
                onionImg1.gameObject.SetActive(false);
                onionImg2.gameObject.SetActive(true);
            } else {
                onionBtn.gameObject.SetActive(true);
                onionImg1.gameObject.SetActive(true);
                onionImg2.gameObject.SetActive(false);
            }
        }
    }

    public void pushEvent(int index) {
        // GetInt without a default returns 0 for a missing key, which matches the check in
        // changeAction.
        if(PlayerPrefs.GetInt("ONION") == 0) {
            PlayerPrefs.SetInt("ONION", 1);
            onionImg1.gameObject.SetActive(true);
            mgr.soundMgr.playSE(SoundMgr.SOUND_DANBALL);
            mgr.showMessage("お、たまねぎだ");
        } else if(mgr.itemDic["ONION"] == 0) {
            if(mgr.updateValue("ONION", 1)) {
                onionBtn.gameObject.SetActive(false);
                onionImg1.gameObject.SetActive(false);
                onionImg2.gameObject.SetActive(true);
            }
        }
    }

	// Update is called once per frame
	void Update () {
	}
}
