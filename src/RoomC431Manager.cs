/*
 * Runs a two-step puzzle. The first press sets HUTA to 1 in PlayerPrefs and opens the lid. A later
 * press with APPLE selected sets APPLE to 2 and plays appleAnime, which blocks input through
 * mgr.sousaFlg and then moves to room C43. Any other press shows a message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class RoomC431Manager : Room00Mgr
{

	public Image juiceImg1;
	public Image juiceImg2;
	public Button juiceBtn;
	public Button hintBtn1;

	void Start ()
	{
		
	}

	public override void setRoomInfo()
	{
		
	}

	public override void changeAction ()
	{
		if(mgr.hintMode==1){
			hintBtn1.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
		}

		// GetInt without a default returns 0 when HUTA was never stored, so a fresh game starts
		// with the lid closed.
		if (PlayerPrefs.GetInt ("HUTA") == 0) {
			juiceImg1.gameObject.SetActive (false);
		} else {
			juiceImg1.gameObject.SetActive (true);
		}
		juiceBtn.gameObject.SetActive (true);
		juiceImg2.gameObject.SetActive (false);
	}

	public void pushEvent(int index)
	{
		if (PlayerPrefs.GetInt ("HUTA") == 0) {
			PlayerPrefs.SetInt ("HUTA", 1);
			juiceImg1.gameObject.SetActive (true);
			mgr.showMessage ("フタがあいた");
			mgr.soundMgr.playSE(SoundMgr.SOUND_JUICER_FUTA);
		} else if (mgr.isSelected ("APPLE")) {
			mgr.updateValue ("APPLE", 2);
			StartCoroutine (appleAnime ());
		} else {
			mgr.showMessage ("何か入れるのかな？");
		}
	}

	IEnumerator appleAnime(){
		mgr.sousaFlg = false;
		juiceBtn.gameObject.SetActive (false);
		juiceImg1.gameObject.SetActive (false);
		juiceImg2.gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);
		mgr.soundMgr.playSE(SoundMgr.SOUND_JUICER);
		juiceImg2.gameObject.SetActive (false);
		yield return new WaitForSeconds (1.5f);
		mgr.soundMgr.stopSE(SoundMgr.SOUND_JUICER);
		mgr.sousaFlg = true;
		mgr.PushRoomBtn ("C43");
	}

	void Update ()
	{
		
	}

}
