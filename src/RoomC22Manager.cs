/*
 * Toggles changeImg on each press and closes it again whenever changeAction runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC22Manager : Room00Mgr
{

	public Image changeImg;

	bool isOpen;

	void Start ()
	{
		
	}

	public override void setRoomInfo()
	{
		
	}

	public override void changeAction ()
	{
		isOpen = false;
		changeImg.gameObject.SetActive(false);
	}

	public void pushEvent(int index)
	{
		if (isOpen) {
			changeImg.gameObject.SetActive (false);
		} else {
			changeImg.gameObject.SetActive (true);
		}
		// Flipped after the branch, so the first press after changeAction opens the image.
		isOpen = !isOpen;
	}

	void Update ()
	{
		
	}

}
