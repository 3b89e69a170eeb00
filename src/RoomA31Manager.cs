/*
 * Runs the fridge view. Until the bottle puzzle saves REIZOUKO1, only the button to that puzzle
 * shows; after that, a door button opens and shuts the fridge, tracked by openFlg. While it is
 * open it shows the carrot to take, or the inside without it once CARROT is non-zero. Index 1
 * takes the carrot.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomA31Manager : Room00Mgr
{
	public Image bottleImg;
	public Image carrotImg;
	public Image doorImg;
	public Button roomBtn;
	public Button doorBtn;
	public Button carrotBtn;

	private bool openFlg = false;

	// Use this for initialization
	void Start ()
	{
	
	}

	public override void setRoomInfo ()
	{
	}

	public override void changeAction ()
	{
		// Every visit starts with the door shut and all inside images hidden.
		openFlg = false;
		carrotImg.gameObject.SetActive(false);
		doorImg.gameObject.SetActive(false);
		carrotBtn.gameObject.SetActive(false);
		if (PlayerPrefs.GetInt ("REIZOUKO1", 0) == 0) {
			roomBtn.gameObject.SetActive(true);
			doorBtn.gameObject.SetActive(false);
			bottleImg.gameObject.SetActive(false);
		} else {
			roomBtn.gameObject.SetActive(false);
			doorBtn.gameObject.SetActive(true);
			bottleImg.gameObject.SetActive(true);
		}
	}

	public void pushEvent(int index)
	{
		if(index == 0)
		{
			// openFlg true means the door is open, so this tap shuts it: the outside image comes
			// back and the open-door images go.
			if (openFlg) {
				bottleImg.gameObject.SetActive(true);
				if(mgr.itemDic["CARROT"] != 0)
				{
					doorImg.gameObject.SetActive(false);
				}else{
					carrotImg.gameObject.SetActive(false);
					carrotBtn.gameObject.SetActive(false);
				}
			} else {
				bottleImg.gameObject.SetActive(false);
				if(mgr.itemDic["CARROT"] != 0)
				{
					doorImg.gameObject.SetActive(true);
				}else{
					carrotImg.gameObject.SetActive(true);
					carrotBtn.gameObject.SetActive(true);
				}
			}
			openFlg = !openFlg;
		}else{
			// Taking the carrot swaps its image and button for the inside without it, but only
			// when mgr.updateValue returns true.
			if (mgr.updateValue ("CARROT", 1)) {
				carrotBtn.gameObject.SetActive(false);
				carrotImg.gameObject.SetActive(false);
				doorImg.gameObject.SetActive(true);
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
