/*
 * Guards a door whose OK button appears only after DISH_RUE_FR is 2, which RoomC5Manager sets when
 * its eating scene starts. pushEvent drops presses while mgr.sousaFlg is false. Otherwise index 0
 * runs stopAnime, a timed fade of a character, and other indices call mgr.endAnimation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RoomC62Manager : Room00Mgr
{
	public Button doorOkBtn;
	public Button doorNgBtn;
	public GameObject jkObj;
	public Image jkImg;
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

		// Resets alpha to 0 and hides the character.
		jkImg.color = new Color(1f,1f,1f,0f);
		jkObj.gameObject.SetActive (false);

		if(mgr.itemDic["DISH_RUE_FR"] != 2){
			doorNgBtn.gameObject.SetActive (true);

			doorOkBtn.gameObject.SetActive (false);

		}else{
			doorNgBtn.gameObject.SetActive (false);

			doorOkBtn.gameObject.SetActive (true);
		}
	}

	public void pushEvent(int index)
	{
		// The flag is false during stopAnime and the other rooms' animations, so presses made then
		// are lost.
		if(!mgr.sousaFlg) return;

		if(index == 0){
			StartCoroutine(stopAnime());
		}else{
			mgr.endAnimation ();
		}
	}

	/// <summary>
	/// Fades in over 0.5s, holds 3s, fades out over 0.5s and hides 1s later, about 4s with sousaFlg
	/// false.
	/// </summary>
	IEnumerator stopAnime()
	{
		mgr.sousaFlg = false;
		jkImg.color = new Color (1f, 1f, 1f, 0f);
		jkObj.gameObject.SetActive (true);

		mgr.soundMgr.stopSE(SoundMgr.SOUND_VOICE_STOP);
		mgr.soundMgr.playSE(SoundMgr.SOUND_VOICE_STOP);
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 0f, "to", 1f, "time", 0.5f,
			"onupdate", (System.Action<object>)((object newVal) => {
				jkImg.color = new Color(1f,1f,1f,(float)newVal);
			})
		));

		mgr.showMessage("『ちょっと～。どこ行くんですか？。』");
		yield return new WaitForSeconds(3f);

		iTween.ValueTo(this.gameObject, iTween.Hash("from", 1f, "to", 0f, "time", 0.5f,
			"onupdate", (System.Action<object>)((object newVal) => {
				jkImg.color = new Color(1f,1f,1f,(float)newVal);
			})
		));
		yield return new WaitForSeconds(1f);
		jkObj.gameObject.SetActive (false);

		mgr.sousaFlg = true;
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
