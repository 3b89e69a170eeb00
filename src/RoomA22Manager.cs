/*
 * Handles the shelf view, where two buttons open the left or the right shelf and the potato on the
 * right shelf can be taken once. changeAction resets to the closed view and shows the knife image
 * only when HOUTYOU is 2. In pushEvent, indexes 0 and 1 switch shelves and index 2 takes the
 * potato.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomA22Manager : Room00Mgr
{
	public Image houtyoImg;
	public Image tanaLImg;
	public Image tanaRJImg;
	public Image tanaRImg;
	public Button tanaLBtn;
	public Button tanaRBtn;
	public Button jyagaBtn;
	public Button hintBtn;

	// Use this for initialization
	void Start ()
	{
	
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

		if (mgr.itemDic ["HOUTYOU"] == 2) {
			houtyoImg.gameObject.SetActive (true);
		}else{
			houtyoImg.gameObject.SetActive (false);
		}
		tanaLImg.gameObject.SetActive(false);
		tanaRImg.gameObject.SetActive(false);
		tanaRJImg.gameObject.SetActive(false);
		tanaLBtn.gameObject.SetActive(true);
		tanaRBtn.gameObject.SetActive(true);
		jyagaBtn.gameObject.SetActive(false);
	}

	public void pushEvent (int index)
	{
		// Hide everything, then open the tapped shelf and show the button for the other shelf. The
		// right shelf shows the potato and its take button only while POTATO is still 0.
		if (index != 2) {
			tanaLImg.gameObject.SetActive (false);
			tanaRImg.gameObject.SetActive (false);
			tanaRJImg.gameObject.SetActive (false);
			tanaLBtn.gameObject.SetActive (false);
			tanaRBtn.gameObject.SetActive (false);
			jyagaBtn.gameObject.SetActive (false);
			if (index == 0) {
				tanaLImg.gameObject.SetActive (true);
				tanaRBtn.gameObject.SetActive (true);
			} else if (index == 1) {
				tanaLBtn.gameObject.SetActive (true);
				if (mgr.itemDic ["POTATO"] != 0) {
					tanaRImg.gameObject.SetActive (true);
				} else {
					tanaRJImg.gameObject.SetActive (true);
					jyagaBtn.gameObject.SetActive (true);
				}
			}
		} else if (index == 2) {
			// The view changes only when mgr.updateValue returns true.
			if (mgr.updateValue ("POTATO", 1)) {
				tanaRJImg.gameObject.SetActive (false);
				jyagaBtn.gameObject.SetActive (false);
				tanaRImg.gameObject.SetActive (true);
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
