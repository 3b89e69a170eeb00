/*
 * Room C43 shows the result of the juice step. When APPLE is 2, which RoomC431Manager sets before
 * moving here, roomBtn is hidden and the juice can be taken until JUICE is nonzero; otherwise
 * roomBtn shows instead. SENEN is handled on its own, and pushEvent takes SENEN for index 0 and
 * JUICE for index 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC43Manager : Room00Mgr
{

	public Image juiceImg;
	public Image senenImg;
	public Button roomBtn;
	public Button juiceBtn;
	public Button senenBtn;
	public Button hintBtn1;
	public Button hintBtn2;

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
			hintBtn2.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
			hintBtn2.gameObject.SetActive(false);
		}

		if (mgr.itemDic ["APPLE"] != 2) {
			roomBtn.gameObject.SetActive (true);
			juiceImg.gameObject.SetActive (false);
			juiceBtn.gameObject.SetActive (false);
		} else {
			roomBtn.gameObject.SetActive (false);
			if (mgr.itemDic ["JUICE"] != 0) {
				juiceBtn.gameObject.SetActive (false);
				juiceImg.gameObject.SetActive (false);
			} else {
				juiceBtn.gameObject.SetActive (true);
				juiceImg.gameObject.SetActive (true);
			}
		}

		if (mgr.itemDic ["SENEN"] != 0) {
			senenImg.gameObject.SetActive (true);
			senenBtn.gameObject.SetActive (false);
		} else {
			senenImg.gameObject.SetActive (false);
			senenBtn.gameObject.SetActive (true);
		}
	}

	public void pushEvent(int index)
	{
		if (index == 0) {
			// Images change only when updateValue succeeds; indices other than 0 and 1 do nothing.
			if(mgr.updateValue ("SENEN", 1)){
				senenBtn.gameObject.SetActive (false);
				senenImg.gameObject.SetActive (true);
			}
		} else if(index == 1){
			if(mgr.updateValue ("JUICE", 1)){
				juiceImg.gameObject.SetActive (false);
				juiceBtn.gameObject.SetActive (false);
			}
		}
	}

	void Update ()
	{
		
	}

}
