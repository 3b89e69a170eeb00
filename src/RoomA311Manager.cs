/*
 * Runs a seven-bottle puzzle in which each tap toggles one bottle between sprite states 0 and 1.
 * When the seven states, read as a string, equal the target, the REIZOUKO1 flag is saved to
 * PlayerPrefs and the view returns to room A31.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class RoomA311Manager : Room00Mgr
{
	public Sprite[] bottleSps;
	public Image[] bottleImgs;
	public GameObject btns;

	private int[] btnArray;
	public Button hintBtn;

	// Use this for initialization
	void Start ()
	{
		// Every bottle starts at -1, so its first tap makes it 0, and the wrap from 2 back to 0
		// means -1 never returns.
		btnArray = new int[]{-1, -1, -1, -1 , -1, -1, -1};
	}

	public override void setRoomInfo ()
	{
	}

	public override void changeAction ()
	{
		if (mgr.hintMode == 1) {
			hintBtn.gameObject.SetActive (true);
		} else {
			hintBtn.gameObject.SetActive (false);
		}
	}

	public void pushEvent(int index)
	{
		int val = btnArray [index];
		val ++;
		if (val == 2) {
			val = 0;
		}
		btnArray [index] = val;
		bottleImgs [index].sprite = bottleSps [val];

		// A bottle tapped once reads 0 and a bottle tapped twice reads 1. Untapped bottles appear
		// as -1 in the string, so every bottle must be tapped at least once before a match is
		// possible.
		String ansStr = String.Format ("{0}{1}{2}{3}{4}{5}{6}", btnArray[0], btnArray[1], btnArray[2], btnArray[3], btnArray[4], btnArray[5], btnArray[6]);
		if (ansStr.Equals ("1010011")) {
			mgr.soundMgr.playSE (SoundMgr.SOUND_CORRECT);
			StartCoroutine(correctAnime());
		}else{
			mgr.soundMgr.playSE (SoundMgr.SOUND_CHANGE);
		}
	}

	IEnumerator correctAnime ()
	{
		PlayerPrefs.SetInt ("REIZOUKO1" , 1);
		btns.SetActive (false);
		// Input stays locked for the one-second pause before switching rooms.
		mgr.sousaFlg = false;
		yield return new WaitForSeconds(1.0f);
		mgr.sousaFlg = true;
		mgr.PushRoomBtn ("A31");
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
