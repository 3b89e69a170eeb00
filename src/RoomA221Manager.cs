/*
 * Runs the cutting-board scene. Tapping the board with an item selected plays a short animation,
 * and if the knife item is held, the whole item is turned into its cut version in mgr.itemDic.
 * pushEvent maps the selected item to selIndex, which picks both the sprite and the outcome, then
 * starts one of three coroutines. Each coroutine clears mgr.sousaFlg for its run and sets it again
 * at the end. Once all four cut items exist, the board is replaced by its finished image and the
 * knife's value is set to 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class RoomA221Manager : Room00Mgr
{
	public Button hintBtn1;
	public Button hintBtn2;

	public Image houtyouImg;

	public Image yasaiImg;
	public Sprite[] yasaiSprites;
	public Image potatoImg;
	public Button yasaiBtn;
	public Image finishImg;

	/// <summary>
	/// Set by pushEvent and read by the coroutine it starts, as an index into yasaiSprites: 0
	/// carrot, 1 meat, 2 onion, 3 potato, 4 POTATO_KEY_NO, 5 POTATO_KEY.
	/// </summary>
	private int selIndex;

	// Use this for initialization
	void Start ()
	{
	
	}

	public override void setRoomInfo ()
	{
	}

	public override void changeAction ()
	{
		houtyouImg.gameObject.SetActive(false);
		yasaiImg.gameObject.SetActive(false);
		potatoImg.gameObject.SetActive(false);
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive (true);
			hintBtn2.gameObject.SetActive (true);
		} else {
			hintBtn1.gameObject.SetActive (false);
			hintBtn2.gameObject.SetActive (false);
		}

		// If all four cut items are present the board is done, so the finished image replaces the
		// board button.
		if (mgr.itemDic ["CARROT_CUT"] != 0 && mgr.itemDic ["MEAT_CUT"] != 0 && mgr.itemDic ["ONION_CUT"] != 0 && mgr.itemDic ["POTATO_CUT"] != 0) {
			yasaiBtn.gameObject.SetActive (false);
			finishImg.gameObject.SetActive (true);
		} else {
			yasaiBtn.gameObject.SetActive (true);
			finishImg.gameObject.SetActive (false);
		}
	}

	public void pushEvent (int index)
	{
		if (!mgr.sousaFlg) {
			return;
		}
		// The knife counts as held when its item value is anything other than 0.
		bool houtyouFlg;
		if(mgr.itemDic["HOUTYOU"] != 0){
			houtyouFlg = true;
		}
		else{
			houtyouFlg = false;
		}
		// With the knife held, the whole item's value is set to 2 right away, and cutAnime grants
		// the cut item afterwards.
		if (mgr.isSelected ("CARROT")) {
			selIndex = 0;
			if (houtyouFlg) {
				mgr.updateValue ("CARROT" , 2);
			}
		} else if (mgr.isSelected ("MEAT")) {
			selIndex = 1;
			if (houtyouFlg) {
				mgr.updateValue ("MEAT" , 2);
			}
		} else if (mgr.isSelected ("ONION")) {
			selIndex = 2;
			if (houtyouFlg) {
				mgr.updateValue ("ONION" , 2);
			}
		} else if (mgr.isSelected ("POTATO")) {
			selIndex = 3;
			if (houtyouFlg) {
				mgr.updateValue ("POTATO" , 2);
			}
		} else if (mgr.isSelected ("POTATO_KEY_NO")) {
			selIndex = 4;
			if (houtyouFlg) {
				mgr.updateValue ("POTATO_KEY_NO" , 2);
			}
		} else if (mgr.isSelected ("POTATO_KEY")) {
			// POTATO_KEY is never cut. It plays keyAnime whether or not the knife is held and
			// changes no item value.
			selIndex = 5;
			StartCoroutine (keyAnime ());
			return;
		} else if (mgr.isSelected ("HOUTYOU")) {
			mgr.showMessage ("何か切ってみるか");
			return;
		}else {
			mgr.showMessage ("まな板だ");
			return;
		}
		if (houtyouFlg) {
			StartCoroutine (cutAnime ());
		} else {
			StartCoroutine (noHoutyouAnime ());
		}
	}

	IEnumerator noHoutyouAnime ()
	{
		mgr.sousaFlg = false;
		yasaiImg.sprite = yasaiSprites [selIndex];
		yasaiImg.gameObject.SetActive(true);
		yield return new WaitForSeconds (1.5f);
		yasaiImg.gameObject.SetActive(false);

		mgr.showMessage ( "切るものが必要そうだな");
		mgr.sousaFlg = true;
	}

	IEnumerator keyAnime ()
	{
		mgr.sousaFlg = false;
		yasaiImg.sprite = yasaiSprites [selIndex];
		yasaiImg.gameObject.SetActive(true);
		yield return new WaitForSeconds (0.5f);
		mgr.soundMgr.playSE (SoundMgr.SOUND_CUT_ONE);
		houtyouImg.gameObject.SetActive(true);
		yield return new WaitForSeconds (1.0f);
		yasaiImg.gameObject.SetActive(false);
		houtyouImg.gameObject.SetActive(false);

		mgr.showMessage ("なんかひっかかるなぁ");
		mgr.sousaFlg = true;
	}

	/// <summary>
	/// The cut sound is a single cut for the potato, a fast cut for the onion and the normal cut
	/// for everything else. selIndex 3, the whole potato, yields POTATO_KEY rather than a cut item,
	/// and selIndex 4 yields POTATO_CUT.
	/// </summary>
	IEnumerator cutAnime ()
	{
		mgr.sousaFlg = false;
		yasaiImg.sprite = yasaiSprites [selIndex];
		yasaiImg.gameObject.SetActive(true);
		yield return new WaitForSeconds (1.0f);
		if(selIndex == 3)
		{
			mgr.soundMgr.playSE (SoundMgr.SOUND_CUT_ONE);
		}else if(selIndex == 2)
		{
			mgr.soundMgr.playSE (SoundMgr.SOUND_CUT_SPEED);
		}else
		{
			mgr.soundMgr.playSE (SoundMgr.SOUND_CUT_NORMAL);
		}
		houtyouImg.gameObject.SetActive(true);
		yield return new WaitForSeconds (1.5f);
		if(selIndex == 3)
		{
			yasaiImg.gameObject.SetActive(false);
			potatoImg.gameObject.SetActive(true);
			yield return new WaitForSeconds (1.5f);
			potatoImg.gameObject.SetActive(false);
			houtyouImg.gameObject.SetActive(false);
			mgr.updateValue ("POTATO_KEY",  1);
		}else{
			houtyouImg.gameObject.SetActive(false);
			yasaiImg.gameObject.SetActive(false);
			if (selIndex == 0) {
				mgr.updateValue ("CARROT_CUT" , 1);
			} else if (selIndex == 1) {
				mgr.updateValue ("MEAT_CUT" , 1);
			} else if (selIndex == 2) {
				mgr.updateValue ("ONION_CUT" , 1);
			} else if (selIndex == 4) {
				mgr.updateValue ("POTATO_CUT" , 1);
			}
		}

		// This is the same check as in changeAction. After the last cut, the knife value becomes
		// 2, which RoomA22Manager and RoomA2Manager read to show their knife image.
		if (mgr.itemDic ["CARROT_CUT"] != 0 && mgr.itemDic ["MEAT_CUT"] != 0 && mgr.itemDic ["ONION_CUT"] != 0 && mgr.itemDic ["POTATO_CUT"] != 0) {
			mgr.updateValue ("HOUTYOU",  2);
			yasaiBtn.gameObject.SetActive (false);
			finishImg.gameObject.SetActive (true);
		}

		mgr.sousaFlg = true;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
