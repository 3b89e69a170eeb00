/*
 * Room C4 mirrors state also used by rooms C41 and C42. spongeImg1 appears at NABE_WEIGHT 4, with
 * spongeImg2 only while SPONGE is 0, and chairImg follows the CHAIR count. At NABE_WEIGHT 3 the
 * shutter image and roomBtn replace shutterBtn.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC4Manager : Room00Mgr
{

	public Image spongeImg1;
	public Image spongeImg2;
	public Image chairImg;
	public Image shutterImg;
	public Button shutterBtn;
	public Button roomBtn;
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

		if (PlayerPrefs.GetInt ("NABE_WEIGHT", 0) >= 4) {
			spongeImg1.gameObject.SetActive (true);
			if (mgr.itemDic ["SPONGE"] != 0) {
				spongeImg2.gameObject.SetActive (false);
			} else {
				spongeImg2.gameObject.SetActive (true);
			}
		} else {
			spongeImg1.gameObject.SetActive (false);
			spongeImg2.gameObject.SetActive (false);
		}

		if (mgr.itemDic ["CHAIR"] != 0) {
			chairImg.gameObject.SetActive (true);
		} else {
			chairImg.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("NABE_WEIGHT", 0) >= 3) {
			shutterImg.gameObject.SetActive (true);
			roomBtn.gameObject.SetActive (true);
			shutterBtn.gameObject.SetActive (false);
		} else {
			shutterImg.gameObject.SetActive (false);
			roomBtn.gameObject.SetActive (false);
			shutterBtn.gameObject.SetActive (true);
		}
	}

	public void pushEvent(int index)
	{
		// Ignores the index and always shows the same message; shutterBtn is active only below
		// NABE_WEIGHT 3.
		mgr.showMessage("シャッターが閉まってて進めない");
	}

	void Update ()
	{
		
	}

}
