// The start: plays Unity's part. Builds the scene, runs each Start, routes typed taps to the scripts,
// runs the frames until nothing waits and prints what the player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// build must run before tap or screen, which both read the gameMgr it stores; a second build
/// replaces that scene.
/// </summary>
public static class HostMgr
{
	public static GameMgr gameMgr;

	// the scene's array sizes
	private static Dictionary<string, int> sizeDic = new Dictionary<string, int> {
		{ "RoomA21Manager.meterSprites", 8 }, { "RoomA21Manager.nabeSprites", 18 }, { "RoomA221Manager.yasaiSprites", 6 },
		{ "RoomA311Manager.bottleSps", 2 }, { "RoomA311Manager.bottleImgs", 7 }, { "RoomA321Manager.panelSps", 11 },
		{ "RoomA321Manager.panelImgs", 5 }, { "RoomB211Manager.panelSps", 4 }, { "RoomB211Manager.panelImgs", 6 },
		{ "RoomC111Manager.panelSps", 10 }, { "RoomC111Manager.panelImgs", 4 }, { "RoomC121Manager.btnImgs", 13 },
		{ "RoomC6111Manager.btnImgs", 15 }, { "RoomC5Manager.charaSp", 3 }
	};

	/// <summary>
	/// DeclaredOnly leaves out fields inherited from Room00Mgr, such as mgr, so create never fills
	/// them and screen never lists them.
	/// </summary>
	private const BindingFlags fieldFlags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

	public static void Main (string[] args)
	{
		build (args.Contains ("--hint") ? 1 : 0);
		Console.WriteLine (screen ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			// Blank lines and lines starting with # are neither echoed nor given frames.
			if (line == "" || line.StartsWith ("#")) {
				continue;
			}
			Console.WriteLine ("> " + line);
			string error = tap (line);
			if (error != null) {
				Console.WriteLine (error);
			}
			// Frames run even after an error line, so anything a tap started finishes before the
			// screen prints; a one-second wait takes 64 frames of 1/64.
			Time.runFrames ();
			Console.WriteLine (screen ());
		}
	}

	public static GameMgr build (int hintMode)
	{
		// Clears values saved by any earlier build.
		PlayerPrefs.DeleteAll ();
		Time.reset ();
		// Each room object is named by cutting the first 4 and last 7 characters of its type name:
		// "RoomA21Manager" gives Substring(4, 3) = "A21". Ordinal order on those names decides
		// rooms[0], the room shown first.
		List<Room00Mgr> rooms = typeof(Room00Mgr).Assembly.GetTypes ()
			.Where (type => type.IsSubclassOf (typeof(Room00Mgr)))
			.Select (type => (Room00Mgr)new GameObject (type.Name.Substring (4, type.Name.Length - 11)).AddComponent (type))
			.OrderBy (room => room.gameObject.name, StringComparer.Ordinal).ToList ();
		foreach (Room00Mgr room in rooms) {
			foreach (FieldInfo field in room.GetType ().GetFields (fieldFlags)) {
				// Fields of types that create does not build keep their initial values.
				object value = create (field.FieldType, field.Name, room.GetType ().Name + "." + field.Name);
				if (value != null) {
					field.SetValue (room, value);
				}
			}
		}
		SoundMgr soundMgr = new GameObject ("SoundMgr").AddComponent<SoundMgr> ();
		// Sorting the constants by value puts SOUND_WATER (25) at seList[25], named "WATER".
		soundMgr.seList = typeof(SoundMgr).GetFields ().Where (field => field.IsLiteral).OrderBy (field => (int)field.GetValue (null))
			.Select (field => new GameObject (field.Name.Substring (6)).AddComponent<AudioSource> ()).ToArray ();
		gameMgr = new GameObject ("GameMgr").AddComponent<GameMgr> ();
		gameMgr.rooms = rooms.ToArray ();
		gameMgr.soundMgr = soundMgr;
		gameMgr.messageText = new GameObject ("messageText").AddComponent<Text> ();
		gameMgr.endObj = new GameObject ("endObj");
		gameMgr.hintMode = hintMode;
		// GameMgr starts last, so setRoomInfo and the first PushRoomBtn come after every room's
		// own Start. Private Start methods are found too.
		foreach (MonoBehaviour behaviour in rooms.Concat (new MonoBehaviour[] { soundMgr, gameMgr })) {
			MethodInfo start = behaviour.GetType ().GetMethod ("Start", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (start != null) {
				start.Invoke (behaviour, null);
			}
		}
		Time.runFrames ();
		// The first screen lists no sounds made during setup.
		AudioSource.playLog.Clear ();
		return gameMgr;
	}

	// a new object for a field of the scene; hint buttons start hidden
	private static object create (Type type, string name, string key)
	{
		if (type.IsArray) {
			// An array field's size comes from sizeDic; for example RoomC5Manager.charaSp gives
			// charaSp[0] to charaSp[2].
			Array array = Array.CreateInstance (type.GetElementType (), sizeDic [key]);
			for (int i = 0; i < array.Length; i++) {
				array.SetValue (create (type.GetElementType (), name + "[" + i + "]", key), i);
			}
			return array;
		}
		if (type == typeof(Sprite)) {
			return new Sprite { name = name };
		}
		if (type != typeof(GameObject) && !type.IsSubclassOf (typeof(Component))) {
			return null;
		}
		GameObject obj = new GameObject (name);
		// Array elements inherit the field name, so hintBtn elements start hidden as well.
		obj.SetActive (!name.StartsWith ("hintBtn"));
		return type == typeof(GameObject) ? obj : obj.AddComponent (type);
	}

	private static Room00Mgr shownRoom ()
	{
		return gameMgr.rooms.FirstOrDefault (room => room.gameObject.activeSelf);
	}

	// one tap: NAME ARG… on the room shown, or else on GameMgr; answers a line when it can't be done
	public static string tap (string line)
	{
		AudioSource.playLog.Clear ();
		if (gameMgr.endObj.activeSelf) {
			return null;
		}
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		object target = null;
		MethodInfo method = null;
		// The shown room is searched first, and a method matches on name and parameter count only.
		// A room method named like a GameMgr one therefore hides it.
		foreach (object candidate in new object[] { shownRoom (), gameMgr }) {
			method = candidate?.GetType ().GetMethods ().FirstOrDefault (m => m.Name == words [0] && m.GetParameters ().Length == words.Length - 1);
			if (method != null) {
				target = candidate;
				break;
			}
		}
		if (method == null) {
			return "unknown tap: " + line;
		}
		object[] args;
		try {
			// Invariant culture makes "1.5" parse the same everywhere, and a word that does not
			// convert, such as "x" for an int, gives the bad-argument line.
			args = method.GetParameters ().Select ((p, i) => Convert.ChangeType (words [i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray ();
		} catch (Exception) {
			return "bad argument: " + line;
		}
		try {
			method.Invoke (target, args);
		} catch (TargetInvocationException e) {
			return "error: " + e.InnerException.Message;
		}
		return null;
	}

	public static string screen ()
	{
		if (gameMgr.endObj.activeSelf) {
			return "ending";
		}
		Room00Mgr room = shownRoom ();
		List<string> shown = new List<string> ();
		if (room != null) {
			foreach (FieldInfo field in room.GetType ().GetFields (fieldFlags)) {
				addShown (shown, field.GetValue (room));
			}
		}
		// The item index printed is the slot that PushItemBtn takes, and * marks the selected
		// item.
		return "room: " + room?.gameObject.name
			+ "\nshown: " + string.Join (" ", shown)
			+ "\nmessage: " + gameMgr.messageText.text
			+ "\nitems: " + string.Join (", ", gameMgr.itemList.Select ((item, i) => i + " " + item + (gameMgr.isSelected (item) ? "*" : "")))
			+ "\nsounds: " + string.Join (", ", AudioSource.playLog);
	}

	private static void addShown (List<string> shown, object value)
	{
		if (value is Array array) {
			foreach (object element in array) {
				addShown (shown, element);
			}
			return;
		}
		// Only GameObjects and Components that are active themselves are listed; sprites and nulls
		// are skipped.
		GameObject obj = value is Component ? ((Component)value).gameObject : value as GameObject;
		if (obj == null || !obj.activeSelf) {
			return;
		}
		List<string> details = new List<string> ();
		if (value is Image img) {
			if (img.sprite != null) {
				details.Add (img.sprite.name);
			}
			if (img.color.a < 1) {
				details.Add ("alpha=" + number (img.color.a));
			}
		}
		if (value is Text txt && txt.text != "") {
			details.Add (txt.text);
		}
		if (obj.transform.localScale.x != 1) {
			details.Add ("scale=" + number (obj.transform.localScale.x));
		}
		if (obj.transform.localPosition.x != 0) {
			details.Add ("x=" + number (obj.transform.localPosition.x));
		}
		// For example, a half-transparent panelImgs[0] showing panelSps[3] prints
		// "panelImgs[0](panelSps[3],alpha=0.5)".
		shown.Add (obj.name + (details.Count > 0 ? "(" + string.Join (",", details) + ")" : ""));
	}

	private static string number (float value)
	{
		// Prints at most three decimals and drops trailing zeros: 1/3 gives "0.333" and 2 gives
		// "2".
		return value.ToString ("0.###", CultureInfo.InvariantCulture);
	}
}
