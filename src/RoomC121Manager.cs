/*
 * Runs a button-order puzzle: the display starts at 666, each button pushed in the order of
 * answerArray subtracts the matching valueArray amount, and reaching 0 stores KENBAIKI1 = 1 and
 * moves to room C12 after okAnimation. A wrong button triggers ngAnimation, which resets
 * everything after half a second. changeAction rebuilds the view from KENBAIKI1, and both
 * coroutines hold mgr.sousaFlg false until they finish.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class RoomC121Manager : Room00Mgr
{

	public GameObject btns;
	public Image[] btnImgs;
	public Image kenbaikiImg;
	public Text moneyText;
	int pushIndex;
	public Button hintBtn1;
	public Button hintBtn2;

	/// <summary>
	/// Indices already accepted in this attempt; pushing one of them again returns without any
	/// effect.
	/// </summary>
	List<int> pushList = new List<int>();

	/// <summary>
	/// answerArray[k] is the btnImgs index expected at step k and valueArray[k] is the amount taken
	/// at that step; the amounts sum to 666 (100+1+5+500+50+10), so value hits 0 exactly on the
	/// sixth correct push, and btnImgs needs at least 13 entries.
	/// </summary>
	int[] answerArray = new int[]{5,10,8,12,6,1};
	int[] valueArray = new int[]{100,1,5,500,50,10};

	int value = 666;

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
			hintBtn2.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
			hintBtn2.gameObject.SetActive(false);
		}
		kenbaikiImg.gameObject.SetActive (false);
		if (PlayerPrefs.GetInt ("KENBAIKI1", 0) != 1) {
			btns.gameObject.SetActive (true);
			for (int i = 0; i < btnImgs.Length; i++) {
				btnImgs [i].gameObject.SetActive (true);
			}
			pushList.Clear ();
			value = 666;
			moneyText.text = "666";
			pushIndex = 0;
		} else {
			btns.gameObject.SetActive (false);
			for (int i = 0; i < btnImgs.Length; i++) {
				btnImgs [i].gameObject.SetActive (false);
			}
			// Shows only the six answer buttons, the same end view that okAnimation builds.
			btnImgs [answerArray [0]].gameObject.SetActive (true);
			btnImgs [answerArray [1]].gameObject.SetActive (true);
			btnImgs [answerArray [2]].gameObject.SetActive (true);
			btnImgs [answerArray [3]].gameObject.SetActive (true);
			btnImgs [answerArray [4]].gameObject.SetActive (true);
			btnImgs [answerArray [5]].gameObject.SetActive (true);
			moneyText.text = "CLEAR";
		}
	}

	public void pushEvent(int index)
	{
		if (index < 0) {
			mgr.soundMgr.playSE(SoundMgr.SOUND_INCORRECT);
			// A negative index is always an error; the image at its positive index is hidden until
			// the reset.
			btnImgs [index* -1].gameObject.SetActive (false);
			StartCoroutine (ngAnimation ());
			return;
		}
		for (int i = 0; i < pushList.Count; i++) {
			if (index == pushList[i]) {
				return;
			}
		}
		btnImgs [index].gameObject.SetActive (false);

		// Example: a first push of 5 matches answerArray[0], so value becomes 666 - 100 = 566 and
		// pushIndex moves to 1.
		if (index == answerArray [pushIndex]) {
			pushList.Add (index);
			value -= valueArray[pushIndex];
			moneyText.text = "" + value;
			if(value==0){
				PlayerPrefs.SetInt ("KENBAIKI1", 1);
				mgr.soundMgr.playSE(SoundMgr.SOUND_CORRECT);
				StartCoroutine (okAnimation ());
			}else{
				mgr.soundMgr.playSE(SoundMgr.SOUND_KENBAIKI_BTN);
				pushIndex++;
			}
		} else {
			mgr.soundMgr.playSE(SoundMgr.SOUND_INCORRECT);
			StartCoroutine (ngAnimation ());
		}
	}

	IEnumerator okAnimation()
	{
		mgr.sousaFlg = false;
		btns.gameObject.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		for (int i = 0; i < btnImgs.Length; i++) {
			btnImgs [i].gameObject.SetActive (false);
		}
		btnImgs [answerArray [0]].gameObject.SetActive (true);
		btnImgs [answerArray [1]].gameObject.SetActive (true);
		btnImgs [answerArray [2]].gameObject.SetActive (true);
		btnImgs [answerArray [3]].gameObject.SetActive (true);
		btnImgs [answerArray [4]].gameObject.SetActive (true);
		btnImgs [answerArray [5]].gameObject.SetActive (true);
		moneyText.text = "CLEAR";

		yield return new WaitForSeconds (1f);
		kenbaikiImg.gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);
		mgr.soundMgr.playSE(SoundMgr.SOUND_KENBAIKI_FALL);
		mgr.sousaFlg = true;
		mgr.PushRoomBtn ("C12");
	}

	IEnumerator ngAnimation()
	{
		moneyText.text = "ERROR";
		mgr.sousaFlg = false;
		btns.gameObject.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		moneyText.text = "666";
		value = 666;
		pushIndex = 0;
		pushList.Clear ();
		for (int i = 0; i < btnImgs.Length; i++) {
			btnImgs [i].gameObject.SetActive (true);
		}
		btns.gameObject.SetActive (true);
		mgr.sousaFlg = true;
	}

	void Update ()
	{

	}

}
