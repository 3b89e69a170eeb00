/*
 * Runs a price puzzle. Starting from 1000, each pushEvent press subtracts that button's price from
 * valueArray. Reaching exactly 0 solves it, and going below 0 resets it. Solving saves KENBAIKI2
 * and reveals the index 12 rice button, whose press saves PUSH_RICE. changeAction rebuilds the
 * display from those two PlayerPrefs flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class RoomC6111Manager : Room00Mgr
{
	public Button hintBtn1;
	public Button hintBtn2;
	public GameObject btns;
	public Button riceBtn;
	public Image riceImg;
	public Image[] btnImgs;
	public Image kenbaikiImg1;
	public Image kenbaikiImg2;
	public Text moneyText;

	/// <summary>
	/// Indices pressed in this attempt; a repeat press returns at once with no sound, so each price
	/// is taken once.
	/// </summary>
	private List<int> pushList = new List<int>();

	/// <summary>
	/// Prices by button index; the entry at 12 is never read because pushEvent handles 12
	/// separately. Example: indices 1, 6, 14 give 1000 - 510 - 370 - 120 = 0.
	/// </summary>
	int[] valueArray = {640, 510, 620, 570, 420, 420,
		370, 290, 270, 250, 310, 320, 0,80,120};
	/// <summary>
	/// Money left in this attempt; reset to 1000 by changeAction and ngAnimation.
	/// </summary>
	int value = 1000;
		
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
			hintBtn2.gameObject.SetActive (true);
		}else{
			hintBtn1.gameObject.SetActive (false);
			hintBtn2.gameObject.SetActive (false);
		}

		kenbaikiImg1.gameObject.SetActive (false);
		kenbaikiImg2.gameObject.SetActive (false);
		value = 1000;

		// Once solved the price buttons stay hidden, and PUSH_RICE decides whether the rice is
		// still there.
		if(PlayerPrefs.GetInt("KENBAIKI2", 0) == 1){
			btns.gameObject.SetActive (false);


			for(int i = 0; i < btnImgs.Length; i++){
				btnImgs [i].gameObject.SetActive (false);
			}

			if(PlayerPrefs.GetInt("PUSH_RICE", 0) == 0){
				riceImg.gameObject.SetActive (true);
				riceBtn.gameObject.SetActive (true);
				moneyText.text = "CLEAR";
			}else{
				riceImg.gameObject.SetActive (false);
				riceBtn.gameObject.SetActive (false);
				moneyText.text = "JAPAN";
			}

		}else{
			btns.gameObject.SetActive (true);

			for(int i = 0; i < btnImgs.Length; i++){
				btnImgs [i].gameObject.SetActive (true);
			}

			riceBtn.gameObject.SetActive (false);
			riceImg.gameObject.SetActive (false);
			pushList.Clear ();
			moneyText.text = "1000";
		}
	}

	public void pushEvent(int index)
	{
		if(index == 12){
			mgr.soundMgr.playSE(SoundMgr.SOUND_KENBAIKI_BTN);
			StartCoroutine(riceAnime());
		}else{
			for(int i = 0; i < pushList.Count; i++){
				if(index == pushList[i]){
					return;
				}
			}

			pushList.Add (index);

			btnImgs [index].gameObject.SetActive (false);

			// Example: 640 then 420 gives 360 then -60, so the second press goes to ngAnimation,
			// with -60 shown for 1s first.
			value -= valueArray [index];
			moneyText.text = value.ToString ();

			if(value < 0){
				mgr.soundMgr.playSE(SoundMgr.SOUND_INCORRECT);
				StartCoroutine(ngAnimation());

			}else if(value == 0){
				mgr.soundMgr.playSE(SoundMgr.SOUND_CORRECT);
				StartCoroutine(okAnimation());

			}else{
				mgr.soundMgr.playSE(SoundMgr.SOUND_KENBAIKI_BTN);
			}
		}
	}

	IEnumerator riceAnime()
	{
		mgr.sousaFlg = false;
		PlayerPrefs.SetInt("PUSH_RICE", 1);
		riceBtn.gameObject.SetActive (false);
		riceImg.gameObject.SetActive (false);

		yield return new WaitForSeconds(1f);
		moneyText.text = "JAPAN";
		mgr.sousaFlg = true;
	}

	/// <summary>
	/// Saves KENBAIKI2 and hides btns before any wait, so value cannot change again; the rice shows
	/// after 0.5s and riceBtn after about 3.5s.
	/// </summary>
	IEnumerator okAnimation()
	{
		mgr.sousaFlg = false;
		btns.gameObject.SetActive (false);
		PlayerPrefs.SetInt("KENBAIKI2", 1);

		yield return new WaitForSeconds(0.5f);

		for(int i = 0; i < btnImgs.Length; i++){
			btnImgs [i].gameObject.SetActive (false);
		}
		riceImg.gameObject.SetActive (true);
		moneyText.text = "CLEAR";

		yield return new WaitForSeconds(1f);
		kenbaikiImg1.gameObject.SetActive (true);

		yield return new WaitForSeconds(1f);
		mgr.soundMgr.playSE(SoundMgr.SOUND_KENBAIKI_FALL);
		kenbaikiImg2.gameObject.SetActive (true);
		yield return new WaitForSeconds(1f);

		kenbaikiImg1.gameObject.SetActive (false);
		kenbaikiImg2.gameObject.SetActive (false);
		riceBtn.gameObject.SetActive (true);

		mgr.sousaFlg = true;
	}

	/// <summary>
	/// Shows ERROR after 1s, then restores 1000, an empty pushList and all buttons, the same state
	/// changeAction builds while unsolved.
	/// </summary>
	IEnumerator ngAnimation()
	{
		mgr.sousaFlg = false;
		btns.gameObject.SetActive (false);

		yield return new WaitForSeconds(1f);
		moneyText.text = "ERROR";
		yield return new WaitForSeconds(1f);
		moneyText.text = "1000";
		value = 1000;

		pushList.Clear ();
		for(int i = 0; i < btnImgs.Length; i++){
			btnImgs [i].gameObject.SetActive (true);
		}

		riceBtn.gameObject.SetActive (false);
		riceImg.gameObject.SetActive (false);
		btns.gameObject.SetActive (true);
		mgr.sousaFlg = true;
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
