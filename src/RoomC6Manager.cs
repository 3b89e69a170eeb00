/*
 * Shows btnImg only while SENEN is 2 and KENBAIKI2 is unset, matching the unsolved state in
 * RoomC611Manager; pushEvent does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC6Manager : Room00Mgr
{
	public Image btnImg;

	// Use this for initialization
	void Start ()
	{
	}
		
	public override void setRoomInfo()
	{
	}
		
	public override void changeAction()
	{
		if(mgr.itemDic["SENEN"] != 2 || PlayerPrefs.GetInt("KENBAIKI2", 0) == 1){
			btnImg.gameObject.SetActive (false);

		}else if(mgr.itemDic["SENEN"] == 2){
			btnImg.gameObject.SetActive (true);
		}
	}
		
	public void pushEvent(int index)
	{
	}
				
	// Update is called once per frame
	void Update ()
	{
		
	}
}
