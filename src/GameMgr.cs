/*
 * Holds the state the rooms share: the rooms, the item counts and slots, the selection, the
 * message line and the ending. Start zeroes every item, hides the ending, gives each room this
 * manager through mgr and calls its setRoomInfo, then shows rooms[0]. updateValue keeps itemDic
 * and itemList in step. After endAnimation, PushRoomBtn does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GameMgr : MonoBehaviour
{
	public Room00Mgr[] rooms;
	public SoundMgr soundMgr;
	public Text messageText;
	public GameObject endObj;

	public int hintMode;
	public bool sousaFlg = true;

	public Dictionary<string, int> itemDic = new Dictionary<string, int> ();
	public List<string> itemList = new List<string> ();
	public string selItem;

	/// <summary>
	/// These are the only keys of itemDic, so updateValue with any other key throws
	/// KeyNotFoundException.
	/// </summary>
	private string[] itemNames = new string[] {
		"APPLE", "CARROT", "CARROT_CUT", "CHAIR", "CURRY_RUE", "DISH", "DISH_RICE", "DISH_RUE", "DISH_RUE_F", "DISH_RUE_FR",
		"DISH_RUE_R", "FUKUJIN", "HAMMER", "HOUTYOU", "JUICE", "KEY", "MEAT", "MEAT_CUT", "ONION", "ONION_CUT",
		"POTATO", "POTATO_CUT", "POTATO_KEY", "POTATO_KEY_NO", "RAKKYOU", "SENEN", "SPONGE", "YAKAN", "YAKAN_WATER"
	};

	// Use this for initialization
	void Start ()
	{
		foreach (string item in itemNames) {
			itemDic [item] = 0;
		}
		endObj.SetActive (false);
		foreach (Room00Mgr room in rooms) {
			room.mgr = this;
			room.setRoomInfo ();
		}
		PushRoomBtn (rooms [0].gameObject.name);
	}

	public void PushRoomBtn (string name)
	{
		if (!sousaFlg) {
			return;
		}
		foreach (Room00Mgr room in rooms) {
			// Only the room with this exact name stays active, so an unknown name hides every
			// room.
			room.gameObject.SetActive (room.gameObject.name == name);
			if (room.gameObject.activeSelf) {
				room.changeAction ();
			}
		}
	}

	public void PushItemBtn (int slot)
	{
		if (slot >= itemList.Count) {
			return;
		}
		// Tapping the selected slot again clears the selection.
		if (selItem == itemList [slot]) {
			selItem = null;
		} else {
			selItem = itemList [slot];
		}
	}

	public bool isSelected (string key)
	{
		return selItem == key;
	}

	public bool updateValue (string key, int value)
	{
		// Value 1 appends the item as the last slot, and any other value removes it and clears it
		// if selected. For example, KEY set to 1 with list [APPLE] gives [APPLE, KEY].
		if (itemDic [key] == value) {
			return false;
		}
		itemDic [key] = value;
		itemList.Remove (key);
		if (value == 1) {
			itemList.Add (key);
		} else if (selItem == key) {
			selItem = null;
		}
		return true;
	}

	public void showMessage (string text)
	{
		messageText.text = text;
	}

	public void endAnimation ()
	{
		sousaFlg = false;
		endObj.SetActive (true);
	}
}
