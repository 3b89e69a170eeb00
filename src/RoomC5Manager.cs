/*
 * Runs a character who waits for a dish. changeAction shows or hides the character from the
 * DISH_RUE item stages. pushEvent either sends it off with a fade or, once DISH_RUE_FR is
 * selected, starts an eating scene. Each pushEatNextBtn call advances that scene one step, and it
 * ends in leaveAnime, which saves EAT_CURRY and restores the mgr.sousaFlg that eatAnimation
 * cleared.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RoomC5Manager : Room00Mgr
{
	public Image charaImg;
	public Button charaBtn;
	public GameObject charaObj;
	public Sprite[] charaSp;
	
	public Button hintBtn1;
	public GameObject eatObj;

	/// <summary>
	/// Step counter for pushEatNextBtn, starting at 0, so the first press is step 1; after step 5
	/// no branch matches and presses do nothing.
	/// </summary>
	private int eatIndex;

	// Use this for initialization
	void Start ()
	{
		eatObj.gameObject.SetActive(false);
	}

	public override void setRoomInfo()
	{
	}

	public override void changeAction()
	{
		// Stages are tested from most to least complete; stage 2 is set by eatAnimation, so the
		// character stays hidden once it has eaten.
		if(mgr.itemDic["DISH_RUE_FR"] == 2){		
			charaObj.gameObject.SetActive (false);
			charaBtn.gameObject.SetActive (false);

			if(mgr.hintMode == 1){
				hintBtn1.gameObject.SetActive (true);
			}
		}else if(mgr.itemDic["DISH_RUE_FR"] == 1){		
			charaObj.gameObject.SetActive (true);
			// Alpha is reset to 1 because fadeAnime leaves it at 0.
			charaImg.color = new Color(1f,1f,1f,1f);
			charaBtn.gameObject.SetActive (true);

			if(mgr.hintMode == 1){
				hintBtn1.gameObject.SetActive (true);
			}
		}else if(mgr.itemDic["DISH_RUE_F"] != 0 || mgr.itemDic["DISH_RUE_R"] != 0){		
			charaObj.gameObject.SetActive (true);
			charaImg.color = new Color(1f,1f,1f,1f);
			charaBtn.gameObject.SetActive (true);

			if(mgr.hintMode == 1){
				hintBtn1.gameObject.SetActive (true);
			}
		}else if(mgr.itemDic["DISH_RUE"] != 0){		
			charaObj.gameObject.SetActive (true);
			charaImg.color = new Color (1f, 1f, 1f, 1f);
			charaBtn.gameObject.SetActive (true);

			if (mgr.hintMode == 1) {
				hintBtn1.gameObject.SetActive (true);
			}
		}else{
			charaObj.gameObject.SetActive (false);
			charaBtn.gameObject.SetActive (false);

			hintBtn1.gameObject.SetActive (false);
		}
	}

	public void pushEvent(int index)
	{
		if(index == 0){
			mgr.showMessage("女子トイレか。。。やめとこう");

		}else if(index == 1){
			mgr.showMessage("男子トイレか。。。どうでもいいや");

		}else if(index == 2){

			// Selections are tested from most to least complete; only DISH_RUE_FR starts the
			// eating scene, and every other choice gets a message and fadeAnime.
			if(mgr.isSelected("DISH_RUE_FR")){
				eatObj.gameObject.SetActive(true);
				StartCoroutine(eatAnimation());

			}else if(mgr.isSelected("DISH_RUE_R") || mgr.isSelected("DISH_RUE_F")){
				mgr.showMessage("『ん～まだ何か足りないなぁ』");
				StartCoroutine(fadeAnime());

			}else if(mgr.isSelected("DISH_RUE")){
				mgr.showMessage("『ん～何か足りないなぁ』");
				StartCoroutine(fadeAnime());

			}else{
				mgr.showMessage("『まだぁ～？』");
				StartCoroutine(fadeAnime());
			}
		}
	}

	/// <summary>
	/// Waits 1s, hides the button before fading alpha from 1 to 0 over 0.5s, then deactivates the
	/// object 1s later, about 2s in all.
	/// </summary>
	IEnumerator fadeAnime()
	{
		yield return new WaitForSeconds(1f);
		charaBtn.gameObject.SetActive (false);

		iTween.ValueTo(this.gameObject, iTween.Hash("from", 1.0f, "to", 0f, "time", 0.5f,
			"onupdate", (System.Action<object>)((object newVal) => {
				charaImg.color = new Color(1f,1f,1f,(float)newVal);
			})
		));

		yield return new WaitForSeconds(1f);
		charaObj.gameObject.SetActive (false);
	}

	public void pushEatNextBtn()
	{
		// Steps 1 to 4 swap sprite, message and voice, each stopping the voice the step before
		// played (step 1 stops the one from eatAnimation).
		eatIndex++;

		if(eatIndex == 1){
			mgr.soundMgr.stopSE(SoundMgr.SOUND_VOICE_EAT1);
			// charaSp needs at least three sprites, indices 0 to 2.
			charaImg.sprite = charaSp[0];
			mgr.showMessage("『ん？ん？？ なにこれ。。。』");

		}else if(eatIndex == 2){
			charaImg.sprite = charaSp[1];
			mgr.showMessage("『おいしぃ～！！！！』");
			mgr.soundMgr.playSE(SoundMgr.SOUND_VOICE_EAT2);

		}else if(eatIndex == 3){
			mgr.soundMgr.stopSE(SoundMgr.SOUND_VOICE_EAT2);
			charaImg.sprite = charaSp[2];
			mgr.showMessage("『あぁ～美味しかった～！』");
			mgr.soundMgr.playSE(SoundMgr.SOUND_VOICE_EAT3);

		}else if(eatIndex == 4){
			mgr.soundMgr.stopSE(SoundMgr.SOUND_VOICE_EAT3);
			mgr.showMessage("『ごちそうさまでした！じゃあ帰りますね！』");
			mgr.soundMgr.playSE(SoundMgr.SOUND_VOICE_EAT4);

		}else if(eatIndex == 5){
			// Slides to local x 640 while fading out, both over 1.5s; leaveAnime waits 2s so both
			// finish first.
			iTween.MoveTo(charaObj.gameObject, iTween.Hash("x", 640.0, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.ValueTo(this.gameObject, iTween.Hash("from", 1.0f, "to", 0f, "time", 1.5f,
				"onupdate", (System.Action<object>)((object newVal) => {
					charaImg.color = new Color(1f,1f,1f,(float)newVal);
				})
			));

			StartCoroutine(leaveAnime());
		}
	}

	IEnumerator leaveAnime()
	{
		yield return new WaitForSeconds(2f);

		mgr.showMessage("帰っていった・・・");
		// Saved in PlayerPrefs rather than itemDic.
		PlayerPrefs.SetInt("EAT_CURRY", 1);
		mgr.sousaFlg = true;

		eatObj.gameObject.SetActive(false);
	}

	IEnumerator eatAnimation()
	{
		mgr.sousaFlg = false;
		// Stage 2 makes changeAction hide the character and lets RoomC62Manager show its door OK
		// button.
		mgr.updateValue("DISH_RUE_FR", 2);
		charaBtn.gameObject.SetActive (false);

		mgr.showMessage("『わぁ～い、いただきま～す！』");
		mgr.soundMgr.playSE(SoundMgr.SOUND_VOICE_EAT1);
		yield return new WaitForSeconds (0.1f);
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
