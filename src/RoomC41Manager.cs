/*
 * Shows the chair in room C41 as taken or takeable from the CHAIR item count, and shows both
 * shutter images once NABE_WEIGHT reaches 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC41Manager : Room00Mgr
{

	public Image shutterImg1;
	public Image shutterImg2;
	public Image chairImg;
	public Button chairBtn;

	void Start ()
	{
		
	}

	public override void setRoomInfo()
	{
		
	}

	public override void changeAction ()
	{
		if (mgr.itemDic ["CHAIR"] != 0) {
			chairImg.gameObject.SetActive (true);
			chairBtn.gameObject.SetActive (false);

		} else {
			chairImg.gameObject.SetActive (false);
			chairBtn.gameObject.SetActive (true);
		}

		if(PlayerPrefs.GetInt("NABE_WEIGHT",0)>=3){
			shutterImg1.gameObject.SetActive (true);
			shutterImg2.gameObject.SetActive (true);
		}else{
			shutterImg1.gameObject.SetActive (false);
			shutterImg2.gameObject.SetActive (false);
		}
	}

	public void pushEvent(int index)
	{
		// Any press tries to take the chair; the index is ignored, and the button swaps to the
		// image only if updateValue succeeds.
		if(mgr.updateValue ("CHAIR", 1)){
			chairBtn.gameObject.SetActive (false);
			chairImg.gameObject.SetActive (true);
		}
	}

	void Update ()
	{
		
	}

}
