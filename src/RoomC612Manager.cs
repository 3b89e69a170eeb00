using UnityEngine;
using UnityEngine.UI;

public class RoomC612Manager : Room00Mgr
{
	public Button hintBtn1;

	// Use this for initialization
	void Start ()
	{
	}

	public override void setRoomInfo()
	{
	}

	/// <summary>
	/// Only the hint button depends on state here. It is shown only in hint mode 1.
	/// </summary>
	public override void changeAction()
	{
		if(mgr.hintMode == 1){
			hintBtn1.gameObject.SetActive (true);
		}else{
			hintBtn1.gameObject.SetActive (false);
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
