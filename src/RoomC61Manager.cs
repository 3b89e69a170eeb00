/*
 * Shows the machine for display only. changeAction sets the button, rice and apple images from
 * SENEN, KENBAIKI2, PUSH_RICE and APPLE the same way RoomC611Manager does, but with no buttons or
 * text, and pushEvent does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC61Manager : Room00Mgr
{
	public Image btnImg;
	public Image riceOnImg;
	public Image riceOffImg;
	public Image appleImg;

	public Button hintBtn1;
		
	// Use this for initialization
	void Start ()
	{
	}
		
	public override void setRoomInfo()
	{
	}

	public override void changeAction()
	{
		if(mgr.hintMode == 1){
			hintBtn1.gameObject.SetActive (true);
		}else{
			hintBtn1.gameObject.SetActive (false);
		}

		if(mgr.itemDic["SENEN"] != 2){
			btnImg.gameObject.SetActive (false);
			riceOnImg.gameObject.SetActive (false);
			riceOffImg.gameObject.SetActive (false);
			appleImg.gameObject.SetActive (false);

		}else if(mgr.itemDic["SENEN"] == 2){
			// When solved, PUSH_RICE picks the rice on or off image, and the apple shows only
			// while APPLE is 0.
			if(PlayerPrefs.GetInt("KENBAIKI2", 0) == 1){
				btnImg.gameObject.SetActive (false);

				if(PlayerPrefs.GetInt("PUSH_RICE", 0) == 0){
					riceOnImg.gameObject.SetActive (true);
					riceOffImg.gameObject.SetActive (false);
				}else{
					riceOnImg.gameObject.SetActive (false);
					riceOffImg.gameObject.SetActive (true);
				}

				if(mgr.itemDic["APPLE"] != 0){
					appleImg.gameObject.SetActive (false);
				}else{
					appleImg.gameObject.SetActive (true);
				}
			}else{
				// Unsolved: only the button and rice-off images show.
				appleImg.gameObject.SetActive (false);
				riceOnImg.gameObject.SetActive (false);
				riceOffImg.gameObject.SetActive (true);
				btnImg.gameObject.SetActive (true);
			}
		}
	}

	public void pushEvent(int index)
	{
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
