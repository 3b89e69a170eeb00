// Replacement of the iTween script, written from its callers: linear ValueTo and MoveTo on the engine stand-in's clock.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		linear
	}

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	// calls onupdate each frame with a float going from "from" to "to"
	public static void ValueTo (GameObject target, Hashtable args)
	{
		Action<object> onupdate = (Action<object>)args ["onupdate"];
		tween (args, Convert.ToSingle (args ["from"]), Convert.ToSingle (args ["to"]), value => onupdate (value));
	}

	// moves the target's local x to "x"
	public static void MoveTo (GameObject target, Hashtable args)
	{
		Transform transform = target.transform;
		tween (args, transform.localPosition.x, Convert.ToSingle (args ["x"]), value => transform.localPosition.x = value);
	}

	private static void tween (Hashtable args, float from, float to, Action<float> update)
	{
		float startTime = Time.time;
		float time = Convert.ToSingle (args ["time"]);
		Time.waitList.Add (() => {
			float rate = (Time.time - startTime) / time;
			update (rate < 1 ? from + (to - from) * rate : to);
			return rate < 1;
		});
	}
}
