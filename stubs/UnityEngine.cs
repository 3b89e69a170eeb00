// Stand-in for Unity's engine (not the engine): only the members that the game's scripts and the start call.
// Time is a virtual clock that the start advances frame by frame; coroutines and tweens wait on it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Sprite
	{
		public string name;
	}

	public class Transform
	{
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 localPosition;
	}

	public class GameObject
	{
		public string name;
		public Transform transform = new Transform ();
		private bool activeFlg = true;

		public GameObject (string name)
		{
			this.name = name;
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return activeFlg; }
		}

		public void SetActive (bool value)
		{
			activeFlg = value;
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			return component;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
		// runs the routine at once up to its first yield, then once a frame as its waits allow
		public void StartCoroutine (IEnumerator routine)
		{
			float wakeTime = Time.time;
			Func<bool> step = () => {
				if (Time.time < wakeTime) {
					return true;
				}
				if (!routine.MoveNext ()) {
					return false;
				}
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				wakeTime = Time.time + (wait == null ? 0 : wait.seconds);
				return true;
			};
			if (step ()) {
				Time.waitList.Add (step);
			}
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime = 1f / 64;
		internal static List<Func<bool>> waitList = new List<Func<bool>> ();

		// runs frames until no coroutine or tween waits
		public static void runFrames ()
		{
			while (waitList.Count > 0) {
				time += deltaTime;
				foreach (Func<bool> wait in waitList.ToArray ()) {
					if (!wait ()) {
						waitList.Remove (wait);
					}
				}
			}
		}

		public static void reset ()
		{
			time = 0;
			waitList.Clear ();
		}
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, int> prefDic = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return prefDic.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			prefDic [key] = value;
		}

		public static void DeleteAll ()
		{
			prefDic.Clear ();
		}
	}

	public class AudioSource : Component
	{
		// what the speakers did, in order, for the start to print
		public static List<string> playLog = new List<string> ();
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
			playLog.Add (gameObject.name);
		}

		public void Stop ()
		{
			isPlaying = false;
			playLog.Add ("stop " + gameObject.name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Button : Component
	{
	}

	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
	}
}
