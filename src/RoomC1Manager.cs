/*
 * Sets up room C1's images from saved progress. RENJI decides whether a renji image shows, and
 * RAKKYOU chooses which of the two. NABE_WEIGHT of 2 or more shows kenbaikiImg together with
 * btnImg while the puzzle is unsolved, or with correctImg and the rue while CURRY_RUE is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC1Manager : Room00Mgr
{

	public Image renjiImg1;
	public Image renjiImg2;
	public Image kenbaikiImg;
	public Image btnImg;
	public Image rueImg;
	public GameObject correctImg;

	void Start ()
	{
		
	}

	public override void setRoomInfo()
	{
		
	}

	public override void changeAction ()
	{
		correctImg.gameObject.SetActive (false);

		if (PlayerPrefs.GetInt ("RENJI", 0) == 0) {
			renjiImg1.gameObject.SetActive (false);
			renjiImg2.gameObject.SetActive (false);
		} else if(mgr.itemDic["RAKKYOU"]!=0){
			renjiImg1.gameObject.SetActive (true);
			renjiImg2.gameObject.SetActive (false);
		} else{
			renjiImg1.gameObject.SetActive (false);
			renjiImg2.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("NABE_WEIGHT", 0) >=2) {
			kenbaikiImg.gameObject.SetActive (true);
			// btnImg is hidden first and shown again only while KENBAIKI1 is 0, so it stays hidden
			// once the puzzle is cleared.
			btnImg.gameObject.SetActive (false);
			if (PlayerPrefs.GetInt ("KENBAIKI1", 0) == 0) {
				btnImg.gameObject.SetActive (true);
				rueImg.gameObject.SetActive (false);
			} else {
				correctImg.gameObject.SetActive (true);
				if (mgr.itemDic ["CURRY_RUE"] != 0) {
					rueImg.gameObject.SetActive (false);
				} else {
					rueImg.gameObject.SetActive (true);
				}
			}
		} else {
			rueImg.gameObject.SetActive (false);
			kenbaikiImg.gameObject.SetActive (false);
			btnImg.gameObject.SetActive (false);
		}


	}

	public void pushEvent(int index)
	{

	}

	void Update ()
	{
		
	}

}
