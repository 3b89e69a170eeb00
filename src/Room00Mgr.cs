/*
 * Base of every room: GameMgr.Start sets mgr and calls setRoomInfo once per room, and PushRoomBtn
 * calls changeAction on the room it shows.
 */
using UnityEngine;

public abstract class Room00Mgr : MonoBehaviour
{
	public GameMgr mgr;

	public abstract void setRoomInfo ();

	public abstract void changeAction ();
}
