/*
 * Shows hintBtn1 only while mgr.hintMode equals 1; pushEvent, Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC2Manager : Room00Mgr
{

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
	}

	public void pushEvent(int index)
	{
		
	}

	void Update ()
	{
		
	}

}
