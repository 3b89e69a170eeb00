/*
 * Room C42 shows a board button below NABE_WEIGHT 4. From 4 on, the board is replaced by
 * spongeImg1, plus a second sponge that can be taken while SPONGE is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC42Manager : Room00Mgr
{

	public Image spongeImg1;
	public Image spongeImg2;
	public Button spongeBtn;
	public Button boardBtn;

	void Start ()
	{
		
	}

	public override void setRoomInfo()
	{
		
	}

	public override void changeAction ()
	{
		if (PlayerPrefs.GetInt ("NABE_WEIGHT", 0) >= 4) {
			spongeImg1.gameObject.SetActive (true);
			boardBtn.gameObject.SetActive (false);

			if (mgr.itemDic ["SPONGE"] != 0) {
				spongeImg2.gameObject.SetActive (false);
				spongeBtn.gameObject.SetActive (false);
			} else {
				spongeImg2.gameObject.SetActive (true);
				spongeBtn.gameObject.SetActive (true);
			}
		} else {
			spongeImg1.gameObject.SetActive (false);
			spongeImg2.gameObject.SetActive (false);
			spongeBtn.gameObject.SetActive (false);
			boardBtn.gameObject.SetActive (true);
		}

	}

	public void pushEvent(int index)
	{
		// Index 0 is the board press and only shows a message; any other index tries to take the
		// sponge and hides it only when updateValue succeeds.
		if (index == 0) {
			mgr.showMessage ("なんか真ん中だけザラザラしてる");
		}else if(mgr.updateValue ("SPONGE", 1)){
			spongeImg2.gameObject.SetActive (false);
			spongeBtn.gameObject.SetActive (false);
		}
	}

	void Update ()
	{
		
	}

}
