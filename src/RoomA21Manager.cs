/*
 * Runs the cooking-pot scene. Eight ingredient items each count as done when their item value is
 * 2, and together they raise a level from 0 to 8. The level picks the pot and meter sprites and
 * the length of a progress bar. changeAction rebuilds the level from the shared mgr.itemDic when
 * the room is shown, and setObj draws it. pushEvent adds one selected item per tap, redraws, and
 * starts barAnime. barAnime blocks input through mgr.sousaFlg while the bar grows and a stage
 * effect plays, then re-enables it. All three paths share the level field.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class RoomA21Manager : Room00Mgr
{
	public Button hintBtn1;
	public Button hintBtn2;
	public Button hintBtn3;

	public Sprite[] meterSprites;
	public Sprite[] nabeSprites;

	public Image nabeImg;
	public Image meterImg;

	public GameObject meterObj;
	public GameObject barObj;

	/// <summary>
	/// Bar x-scale for each level, indexed 0 to 8. barAnime interpolates between entries level-1
	/// and level, while changeAction sets entry level directly.
	/// </summary>
	private float[] scaleArray = new float[] { 0, 0.075f, 0.15f, 0.21f, 0.28f, 0.48f, 0.66f, 0.955f, 0.83f };

	/// <summary>
	/// Count of items marked done. setObj uses it to pick sprites, and barAnime uses it to choose
	/// the stage branch.
	/// </summary>
	private int level = 0;

	/// <summary>
	/// Per-item done flags. At levels 1 to 3, setObj reads the four cut flags to pick the pot
	/// sprite that matches the combination.
	/// </summary>
	private bool onionFlg = false;
	private bool carrotFlg = false;
	private bool potatoFlg = false;
	private bool meatFlg = false;
	private bool waterFlg = false;
	private bool rueFlg = false;
	private bool appleFlg = false;
	private bool moriFlg = false;

	public Image changeImg1_1;
	public Image changeImg1_2;
	public Image changeImg2_1;
	public Image changeImg2_2;
	public Image changeImg3_1;
	public Image changeImg3_2;
	public Image changeImg4_1;
	public Image changeImg4_2;
	public Image changeImg5_1;
	public GameObject changeImg5_2;

	// Use this for initialization
	void Start ()
	{
	
	}

	public override void setRoomInfo ()
	{
		// Hide every stage-effect image so none is left showing; barAnime turns each pair on and
		// then off again.
		changeImg1_1.gameObject.SetActive(false);
		changeImg1_2.gameObject.SetActive(false);
		changeImg2_1.gameObject.SetActive(false);
		changeImg2_2.gameObject.SetActive(false);
		changeImg3_1.gameObject.SetActive(false);
		changeImg3_2.gameObject.SetActive(false);
		changeImg4_1.gameObject.SetActive(false);
		changeImg4_2.gameObject.SetActive(false);
		changeImg5_1.gameObject.SetActive(false);
		changeImg5_2.gameObject.SetActive(false);

	}

	public override void changeAction ()
	{
		// Hint buttons start hidden. The first two appear in hint mode 1, and the third appears
		// only once water and roux are both done.
		hintBtn1.gameObject.SetActive(false);
		hintBtn2.gameObject.SetActive(false);
		hintBtn3.gameObject.SetActive(false);
		if(mgr.hintMode == 1)
		{
			hintBtn1.gameObject.SetActive(true);
			hintBtn2.gameObject.SetActive(true);
		}

		// Rebuild the level from saved item values. The four cut items count in any order; for
		// example, carrot and onion done gives level 2. After that, water, roux, juice and rice
		// are each checked only when everything before them is done, so each early return draws
		// the state reached so far.
		level = 0;
		if (mgr.itemDic[ "CARROT_CUT" ] == 2) {
			carrotFlg = true;
			level ++;
		}
		if (mgr.itemDic[ "POTATO_CUT" ] == 2) {
			potatoFlg = true;
			level ++;
		}
		if (mgr.itemDic[ "MEAT_CUT" ] == 2) {
			meatFlg = true;
			level ++;
		}
		if (mgr.itemDic[ "ONION_CUT" ] == 2) {
			onionFlg = true;
			level ++;
		}
		// If any cut item is missing, stop here with the level between 0 and 3.
		if(!carrotFlg || !potatoFlg || !meatFlg || !onionFlg){
			setObj();
			return;
		}
		if (mgr.itemDic[ "YAKAN_WATER" ] == 2) {
			waterFlg = true;
			level ++;
		}else{
			setObj();
			return;
		}
		if (mgr.itemDic[ "CURRY_RUE" ] == 2) {
			rueFlg = true;
			level ++;
		}else{
			setObj();
			return;
		}
		if(mgr.hintMode == 1)
		{
			hintBtn3.gameObject.SetActive(true);
		}
		if (mgr.itemDic[ "JUICE" ] == 2) {
			appleFlg = true;
			level ++;
		}else{
			setObj();
			return;
		}
		// Rice is last, so with all eight items done the level is 8 and the bar uses
		// scaleArray[8]. The earlier returns leave the bar scale as it was.
		if (mgr.itemDic[ "DISH_RICE" ] == 2) {
			moriFlg = true;
			level ++;
		}
		barObj.transform.localScale = new Vector3 (scaleArray[level], 1, 1);
		setObj ();
	}

	/// <summary>
	/// Shows the pot and meter images for the current level, or hides both at level 0. For levels 1
	/// to 3 the pot sprite depends on which cut flags are set, with one sprite per combination (4,
	/// 6 and 4 of them); from level 4 on only the count matters. The meter sprite index is level
	/// minus 1, and any level above 7 uses entry 7.
	/// </summary>
	private void setObj ()
	{
		nabeImg.gameObject.SetActive(true);
		meterImg.gameObject.SetActive(true);
		if(level == 0)
		{
			nabeImg.gameObject.SetActive(false);
			meterImg.gameObject.SetActive(false);
		}else if (level == 1) {
			// When no combination below matches, the pot keeps the sprite it already had.
			if (onionFlg && !potatoFlg && !meatFlg && !carrotFlg) {
				nabeImg.sprite = nabeSprites [0];
			} else if (!onionFlg && potatoFlg && !meatFlg && !carrotFlg) {
				nabeImg.sprite = nabeSprites [1];
			} else if (!onionFlg && !potatoFlg && meatFlg && !carrotFlg) {
				nabeImg.sprite = nabeSprites [2];
			} else if (!onionFlg && !potatoFlg && !meatFlg && carrotFlg) {
				nabeImg.sprite = nabeSprites [3];
			}
			meterImg.sprite = meterSprites [0];
		}else if(level == 2)
		{
			if (onionFlg && potatoFlg && !meatFlg && !carrotFlg) {
				nabeImg.sprite = nabeSprites [4];
			} else if (onionFlg && !potatoFlg && meatFlg && !carrotFlg) {
				nabeImg.sprite = nabeSprites [5];
			} else if (onionFlg && !potatoFlg && !meatFlg && carrotFlg) {
				nabeImg.sprite = nabeSprites [6];
			} else if (!onionFlg && potatoFlg && meatFlg && !carrotFlg) {
				nabeImg.sprite = nabeSprites [7];
			} else if (!onionFlg && potatoFlg && !meatFlg && carrotFlg) {
				nabeImg.sprite = nabeSprites [8];
			} else if (!onionFlg && !potatoFlg && meatFlg && carrotFlg) {
				nabeImg.sprite = nabeSprites [9];
			}
			meterImg.sprite = meterSprites [1];
		}else if(level == 3)
		{
			if (onionFlg && potatoFlg && meatFlg && !carrotFlg) {
				nabeImg.sprite = nabeSprites [10];
			} else if (onionFlg && potatoFlg && !meatFlg && carrotFlg) {
				nabeImg.sprite = nabeSprites [11];
			} else if (!onionFlg && potatoFlg && meatFlg && carrotFlg) {
				nabeImg.sprite = nabeSprites [12];
			} else if (onionFlg && !potatoFlg && meatFlg && carrotFlg) {
				nabeImg.sprite = nabeSprites [13];
			}
			meterImg.sprite = meterSprites [2];
		}else if(level == 4)
		{
			nabeImg.sprite = nabeSprites [14];
			meterImg.sprite = meterSprites [3];
		}else if(level == 5)
		{
			nabeImg.sprite = nabeSprites [15];
			meterImg.sprite = meterSprites [4];
		}else if(level == 6)
		{
			nabeImg.sprite = nabeSprites [16];
			meterImg.sprite = meterSprites [5];
		}else if(level == 7)
		{
			nabeImg.sprite = nabeSprites [16];
			meterImg.sprite = meterSprites [6];
		}else
		{
			nabeImg.sprite = nabeSprites [17];
			meterImg.sprite = meterSprites [7];
		}
	}

	/// <summary>
	/// Does nothing while mgr.sousaFlg is false, which it is for the length of barAnime. If
	/// mgr.isSelected reports any of the eight item keys, the level rises by one. Only the first
	/// selected key in the order listed is then set to 2 and has its flag set.
	/// </summary>
	public void pushEvent(int index)
	{
		if (!mgr.sousaFlg) {
			return;
		}
		if(mgr.isSelected("ONION_CUT")||mgr.isSelected("POTATO_CUT")||mgr.isSelected("MEAT_CUT")||mgr.isSelected("CARROT_CUT")||mgr.isSelected("YAKAN_WATER")||mgr.isSelected("CURRY_RUE")||mgr.isSelected("JUICE")||mgr.isSelected("DISH_RICE"))
		{
			level ++;
			if(mgr.isSelected("ONION_CUT"))
			{
				mgr.updateValue("ONION_CUT" , 2);
				onionFlg = true;
			}else if(mgr.isSelected("POTATO_CUT"))
			{
				mgr.updateValue("POTATO_CUT" , 2);
				potatoFlg = true;
			}else if(mgr.isSelected("MEAT_CUT"))
			{
				mgr.updateValue("MEAT_CUT" , 2);
				meatFlg = true;
			}else if(mgr.isSelected("CARROT_CUT"))
			{
				mgr.updateValue("CARROT_CUT" , 2);
				carrotFlg = true;
			}else if(mgr.isSelected("YAKAN_WATER"))
			{
				mgr.updateValue("YAKAN_WATER" , 2);
				waterFlg = true;
			}else if(mgr.isSelected("CURRY_RUE"))
			{
				mgr.updateValue("CURRY_RUE" , 2);
				rueFlg = true;
			}else if(mgr.isSelected("JUICE"))
			{
				mgr.updateValue("JUICE" , 2);
				appleFlg = true;
			}else if(mgr.isSelected("DISH_RICE"))
			{
				mgr.updateValue("DISH_RICE" , 2);
				moriFlg = true;
			}
			// Redraw before the animation so the pot and meter already show the new level while
			// the bar grows.
			setObj ();
			StartCoroutine (barAnime ());
		}
	}

	/// <summary>
	/// Locks input and uses iTween to grow the bar over one second from scaleArray[level-1] to
	/// scaleArray[level]. For example, at level 3 the bar goes from 0.15 to 0.21 and reaches 0.18
	/// when the tween value is 0.5. After two seconds it hides the meter and plays the effect for
	/// that stage.
	/// </summary>
	IEnumerator barAnime ()
	{
		mgr.sousaFlg = false;

		meterObj.SetActive(true);
		// Levels up to 4 play one pot sound and levels 5 to 7 play another. Level 8 starts no
		// sound, and its branch below stops none.
		if(level <= 4)
		{
			mgr.soundMgr.playSE (SoundMgr.SOUND_NABE_ITAMERU);
		}else if(level < 8)
		{
			mgr.soundMgr.playSE (SoundMgr.SOUND_NABE_NIRU);
		}
		iTween.ValueTo(gameObject, iTween.Hash(
			"from", 0.0f, 
			"to", 1.0f,
			"time", 1.0f,
			"onupdate", (System.Action<object>)((object newVal) => { 
				// newVal runs from 0 to 1. level is read on every update, and pushEvent returns
				// early while sousaFlg is false, so level holds still for the whole tween.
				float percent = scaleArray[level - 1] + (scaleArray[level] - scaleArray[level - 1]) * (float)newVal;
				barObj.transform.localScale = new Vector3(percent, 1, 1); 
			})));
		yield return new WaitForSeconds (2.0f);
		meterObj.SetActive(false);
		// Below level 4 the cut ingredients are not complete, so input comes back at once and the
		// sound stops two seconds later.
		if(level < 4)
		{
			mgr.sousaFlg = true;
			yield return new WaitForSeconds (2.0f);
			mgr.soundMgr.stopSE (SoundMgr.SOUND_NABE_ITAMERU);
		}else if(level == 4)
		{
			// Stages 4 to 8 store a NABE_WEIGHT of level minus 3 in PlayerPrefs and show two
			// images one second apart before hiding both. Input is re-enabled before the trailing
			// sound stop, so the player is not held up by it.
			PlayerPrefs.SetInt ("NABE_WEIGHT" , 1);
			changeImg1_1.gameObject.SetActive(true);
			yield return new WaitForSeconds (1.0f);
			mgr.soundMgr.playSE (SoundMgr.SOUND_DOOR_TETSU);
			changeImg1_2.gameObject.SetActive(true);
			yield return new WaitForSeconds (1.0f);
			changeImg1_1.gameObject.SetActive(false);
			changeImg1_2.gameObject.SetActive(false);
			mgr.showMessage ("具材はこれでオッケイかな");
			mgr.sousaFlg = true;
			yield return new WaitForSeconds (2.0f);
			mgr.soundMgr.stopSE (SoundMgr.SOUND_NABE_ITAMERU);
		}else if(level == 5)
		{
			PlayerPrefs.SetInt ("NABE_WEIGHT" , 2);
			changeImg2_1.gameObject.SetActive(true);
			yield return new WaitForSeconds (1.0f);
			changeImg2_2.gameObject.SetActive(true);
			mgr.soundMgr.playSE (SoundMgr.SOUND_KENBAIKI_DENGEN);
			yield return new WaitForSeconds (1.0f);
			changeImg2_1.gameObject.SetActive(false);
			changeImg2_2.gameObject.SetActive(false);
			mgr.showMessage ("次はルーかな");
			mgr.sousaFlg = true;
			yield return new WaitForSeconds (2.0f);
			mgr.soundMgr.stopSE (SoundMgr.SOUND_NABE_NIRU);
		}else if(level == 6)
		{
			PlayerPrefs.SetInt ("NABE_WEIGHT" , 3);
			changeImg3_1.gameObject.SetActive(true);
			yield return new WaitForSeconds (1.0f);
			changeImg3_2.gameObject.SetActive(true);
			yield return new WaitForSeconds (1.0f);
			changeImg3_1.gameObject.SetActive(false);
			changeImg3_2.gameObject.SetActive(false);
			mgr.showMessage ("ん～なんか一味たりないな～");
			mgr.sousaFlg = true;
			yield return new WaitForSeconds (1.3f);
			mgr.soundMgr.stopSE (SoundMgr.SOUND_NABE_NIRU);
		}else if(level == 7)
		{
			PlayerPrefs.SetInt ("NABE_WEIGHT" , 4);
			changeImg4_1.gameObject.SetActive(true);
			yield return new WaitForSeconds (1.0f);
			mgr.soundMgr.playSE (SoundMgr.SOUND_SPONGE);
			changeImg4_2.gameObject.SetActive(true);
			yield return new WaitForSeconds (1.0f);
			changeImg4_1.gameObject.SetActive(false);
			changeImg4_2.gameObject.SetActive(false);
			mgr.showMessage ("よし、カレーはこれで完成だ");
			mgr.sousaFlg = true;
			yield return new WaitForSeconds (2.0f);
			mgr.soundMgr.stopSE (SoundMgr.SOUND_NABE_NIRU);
		}else if(level == 8)
		{
			PlayerPrefs.SetInt ("NABE_WEIGHT" , 5);
			changeImg5_1.gameObject.SetActive(true);
			yield return new WaitForSeconds (1.0f);
			changeImg5_2.gameObject.SetActive(true);
			yield return new WaitForSeconds (1.0f);
			changeImg5_1.gameObject.SetActive(false);
			changeImg5_2.gameObject.SetActive(false);
			// Finishing the last stage grants DISH_RUE with value 1.
			mgr.updateValue ("DISH_RUE", 1);
			mgr.sousaFlg = true;
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
