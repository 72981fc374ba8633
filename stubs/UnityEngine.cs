// A plain stand-in of the Unity engine, not the engine: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public GameObject gameObject { get; internal set; }
	}

	public class GameObject
	{
		public string name;
		List<MonoBehaviour> scripts = new List<MonoBehaviour> ();

		public GameObject (string name)
		{
			this.name = name;
		}

		public bool activeSelf { get; private set; }

		// As in Unity, OnEnable and OnDisable run at once, and only when the state changes.
		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			Call (value ? "OnEnable" : "OnDisable");
		}

		public T AddComponent<T> () where T : MonoBehaviour, new ()
		{
			T script = new T { gameObject = this };
			scripts.Add (script);
			return script;
		}

		public void SendMessage (string methodName)
		{
			if (activeSelf)
				Call (methodName);
		}

		void Call (string methodName)
		{
			foreach (MonoBehaviour script in scripts)
				script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, null);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		// Set by the host: the key released in this frame.
		public static KeyCode releasedKey;

		public static bool GetKeyUp (KeyCode key)
		{
			return key == releasedKey;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return ints.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}
