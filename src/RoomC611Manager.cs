/*
 * Shows the puzzle machine from another view. pushEvent index 0 spends a selected SENEN (setting
 * it to 2), and senenAnime then turns the display on. Any other index takes the apple.
 * changeAction sets every image, button and text from SENEN, KENBAIKI2, PUSH_RICE and APPLE.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RoomC611Manager : Room00Mgr
{
	public Image btnImg;
	public Image riceOnImg;
	public Image riceOffImg;
	public Image appleImg;
	public Image senenImg;
	public Button roomBtn;
	public Button senenBtn;
	public Button appleBtn;
	public Text moneyText;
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
		senenImg.gameObject.SetActive (false);

		if(mgr.hintMode == 1){
			hintBtn1.gameObject.SetActive (true);
		}else{
			hintBtn1.gameObject.SetActive (false);
		}

		// Until SENEN is 2 only senenBtn is usable; the two branches cover every value.
		if(mgr.itemDic["SENEN"] != 2){
			moneyText.text = "MONEY";

			btnImg.gameObject.SetActive (false);
			riceOnImg.gameObject.SetActive (false);
			riceOffImg.gameObject.SetActive (false);
			appleImg.gameObject.SetActive (false);

			roomBtn.gameObject.SetActive (false);
			appleBtn.gameObject.SetActive (false);
			senenBtn.gameObject.SetActive (true);
		}else if(mgr.itemDic["SENEN"] == 2){
			senenBtn.gameObject.SetActive (false);

			roomBtn.gameObject.SetActive (true);

			if(PlayerPrefs.GetInt("KENBAIKI2", 0) == 1){
				btnImg.gameObject.SetActive (false);

				if(PlayerPrefs.GetInt("PUSH_RICE", 0) == 0){
					riceOnImg.gameObject.SetActive (true);
					riceOffImg.gameObject.SetActive (false);
					moneyText.text = "CLEAR";
				}else{
					moneyText.text = "JAPAN";
					riceOnImg.gameObject.SetActive (false);
					riceOffImg.gameObject.SetActive (true);
				}

				// The apple is offered only after the puzzle is solved and while APPLE is still 0.
				if(mgr.itemDic["APPLE"] != 0){
					appleImg.gameObject.SetActive (false);
					appleBtn.gameObject.SetActive (false);
				}else{
					appleImg.gameObject.SetActive (true);
					appleBtn.gameObject.SetActive (true);
				}
			}else{
				appleBtn.gameObject.SetActive (false);
				appleImg.gameObject.SetActive (false);
				riceOnImg.gameObject.SetActive (false);
				riceOffImg.gameObject.SetActive (true);
				btnImg.gameObject.SetActive (true);
				moneyText.text = "1000";
			}
		}
	}

	public void pushEvent(int index)
	{
		if(index == 0){		//"SENEN"
			if(mgr.isSelected("SENEN")){
				// The value is updated before the animation starts, so changeAction already reads
				// SENEN as 2.
				mgr.updateValue("SENEN", 2);
				StartCoroutine(senenAnime());
			}
		}else{
			// The button and image hide only when updateValue returns true.
			if(mgr.updateValue("APPLE",1)){
				appleBtn.gameObject.SetActive (false);
				appleImg.gameObject.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Shows senenImg for 1s and plays the sound. After 0.5s it gives the same images, buttons and
	/// 1000 text that changeAction gives for SENEN 2 without KENBAIKI2.
	/// </summary>
	IEnumerator senenAnime()
	{
		mgr.sousaFlg = false;
		senenBtn.gameObject.SetActive (false);

		senenImg.gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);
		senenImg.gameObject.SetActive (false);

		mgr.soundMgr.playSE(SoundMgr.SOUND_KENBAIKI_DENGEN);

		yield return new WaitForSeconds(0.5f);
		btnImg.gameObject.SetActive (true);
		riceOffImg.gameObject.SetActive (true);
		roomBtn.gameObject.SetActive (true);
		moneyText.text = "1000";

		mgr.sousaFlg = true;
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
