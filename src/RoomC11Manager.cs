/*
 * Lays out room C11 from the RENJI flag. Before the flag is set only the room button shows. After
 * it is set, RAKKYOU in itemDic chooses between the image with a pickup button and the emptied
 * image. pushEvent picks up RAKKYOU through updateValue.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomC11Manager : Room00Mgr {
    public Image renjiImg1;
    public Image renjiImg2;
    public Button rakkyouBtn;
    public Button roomBtn;


    // Use this for initialization
    void Start () {
    }

    public override void setRoomInfo() {
    }

    public override void changeAction() {
        // GetInt defaults to 0, so a fresh save shows the unsolved layout.
        if(PlayerPrefs.GetInt("RENJI", 0) == 0) {
            renjiImg1.gameObject.SetActive(false);
            renjiImg2.gameObject.SetActive(false);
            rakkyouBtn.gameObject.SetActive(false);
            roomBtn.gameObject.SetActive(true);
        } else {
            roomBtn.gameObject.SetActive(false);
            if(mgr.itemDic["RAKKYOU"] != 0) {
                renjiImg1.gameObject.SetActive(false);
                renjiImg2.gameObject.SetActive(true);
                rakkyouBtn.gameObject.SetActive(false);
            } else {
                renjiImg1.gameObject.SetActive(true);
                renjiImg2.gameObject.SetActive(false);
                rakkyouBtn.gameObject.SetActive(true);
            }
        }
    }

    public void pushEvent(int index) {
        // The view changes only when updateValue returns true, leaving the button in place
        // otherwise.
        if(mgr.updateValue("RAKKYOU", 1)) {
            rakkyouBtn.gameObject.SetActive(false);
            renjiImg1.gameObject.SetActive(false);
            renjiImg2.gameObject.SetActive(true);
        }
    }

	// Update is called once per frame
	void Update () {
	}
}
