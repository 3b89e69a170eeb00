/*
 * Shows the kenbaiki display for room C12. Below NABE_WEIGHT 2 it is off and only offBtn is
 * active. From 2 on it shows 666 until KENBAIKI1 is stored by RoomC121Manager. After that it shows
 * CLEAR and correctImg, and the rue can be picked up while the CURRY_RUE item count is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomC12Manager : Room00Mgr
{

	public Image kenbaikiOnImg;
	public Image kenbaikiOffImg;
	public Image rueImg;
	public GameObject correctImg;

	public Button rueBtn;
	public Button roomBtn;

	public Text moneyText;

	public Button offBtn;
	public Button hintBtn;

	void Start ()
	{
		
	}

	public override void setRoomInfo()
	{



	}

	public override void changeAction ()
	{
		if(mgr.hintMode==1){
			hintBtn.gameObject.SetActive(true);
		}else{
			hintBtn.gameObject.SetActive(false);
		}

		moneyText.text = string.Empty;
		correctImg.gameObject.SetActive (false);


		if (PlayerPrefs.GetInt ("NABE_WEIGHT", 0) <2) {
			kenbaikiOffImg.gameObject.SetActive (true);
			kenbaikiOnImg.gameObject.SetActive (false);
			rueImg.gameObject.SetActive (false);
			rueBtn.gameObject.SetActive (false);
			roomBtn.gameObject.SetActive (false);
			offBtn.gameObject.SetActive (true);
		} else {
			offBtn.gameObject.SetActive (false);
			roomBtn.gameObject.SetActive (true);

			if (PlayerPrefs.GetInt ("KENBAIKI1", 0) == 0) {
				moneyText.text = "666";
				kenbaikiOffImg.gameObject.SetActive (false);
				kenbaikiOnImg.gameObject.SetActive (true);
				rueImg.gameObject.SetActive (false);
				rueBtn.gameObject.SetActive (false);
			} else {
				moneyText.text = "CLEAR";
				kenbaikiOffImg.gameObject.SetActive (true);
				kenbaikiOnImg.gameObject.SetActive (false);
				correctImg.gameObject.SetActive (true);
				// The rue stays visible only while the item count is 0, so taking it once hides it
				// on every later visit.
				if (mgr.itemDic ["CURRY_RUE"] != 0) {
					rueImg.gameObject.SetActive (false);
					rueBtn.gameObject.SetActive (false);
				} else {
					rueImg.gameObject.SetActive (true);
					rueBtn.gameObject.SetActive (true);
				}
			}
		}


	}

	public void pushEvent(int index)
	{

		if (index == 1) {
			// The rue is hidden only when updateValue reports success; index 2 just shows a fixed
			// message, and other indices do nothing.
			if(mgr.updateValue ("CURRY_RUE", 1)){
				rueImg.gameObject.SetActive (false);
				rueBtn.gameObject.SetActive (false);
			}
		} else if (index == 2) {
			mgr.showMessage("何も反応がない");
		}

	}

	void Update ()
	{
		
	}

}
