/*
 * Shows the kettle until YAKAN is non-zero, and shows the knife image once HOUTYOU is 2. A tap
 * gives YAKAN the value 1 and hides the kettle when mgr.updateValue returns true.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomA2Manager : Room00Mgr
{
	public Image yakanImg;
	public Image houtyoImg;
	public Button yakanBtn;

	// Use this for initialization
	void Start ()
	{

	}

	public override void setRoomInfo ()
	{
	}

	public override void changeAction ()
	{
		if (mgr.itemDic ["YAKAN"] != 0) {
			yakanBtn.gameObject.SetActive (false);
			yakanImg.gameObject.SetActive (false);
		}else{
			yakanBtn.gameObject.SetActive (true);
			yakanImg.gameObject.SetActive (true);
		}
		if (mgr.itemDic ["HOUTYOU"] == 2) {
			houtyoImg.gameObject.SetActive (true);
		}else{
			houtyoImg.gameObject.SetActive (false);
		}
	}

	public void pushEvent (int index)
	{
		if (mgr.updateValue ("YAKAN", 1)) {
			yakanBtn.gameObject.SetActive (false);
			yakanImg.gameObject.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
