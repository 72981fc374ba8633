// Plays the engine's part: builds the dog selection screen as its scene places it, then presses buttons.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Each public GameObject field gets a new GameObject named after the field, and each Text
	/// field gets an empty Text. A new GameObject starts inactive, so every such field starts
	/// hidden unless a later line turns it on. No field the screen script reads is left null.
	/// </summary>
	public static PlayerSelection_Script BuildScreen ()
	{
		GameObject screen = new GameObject ("dogSelection");
		PlayerSelection_Script script = screen.AddComponent<PlayerSelection_Script> ();
		foreach (FieldInfo field in typeof (PlayerSelection_Script).GetFields ()) {
			if (field.FieldType == typeof (GameObject))
				field.SetValue (script, new GameObject (field.Name));
			if (field.FieldType == typeof (Text))
				field.SetValue (script, new Text ());
		}
		// This must come after the loop, or dogSelection would stay a separate new object instead
		// of the screen itself.
		script.dogSelection = screen;
		script.BIKEMeshObjs = new [] { new GameObject ("dog1"), new GameObject ("dog2"), new GameObject ("dog3") };
		script.buyButton.SetActive (true);
		script.playButton.SetActive (true);
		// SetActive runs OnEnable at once, and SendMessage only calls Start on an active object.
		// Reversing these two steps would skip Start.
		screen.SetActive (true);
		screen.SendMessage ("Start");
		return script;
	}

	public static void Main (string[] args)
	{
		// args[0] is the saved coin count. It is stored before the screen is built so that
		// OnEnable, Start and Update all read it.
		PlayerPrefs.SetInt ("TotalCoins", int.Parse (args [0]));
		PlayerSelection_Script screen = BuildScreen ();
		foreach (string button in args.Skip (1)) {
			// The key is reset at every step, so only an "Escape" argument counts as a key
			// released in that frame. Every other argument is sent to BtnController as a button
			// name.
			Input.releasedKey = button == "Escape" ? KeyCode.Escape : KeyCode.None;
			if (button != "Escape")
				screen.BtnController (button);
			// SendMessage does nothing on an inactive object, so once a button hides the screen,
			// its frames stop running.
			screen.gameObject.SendMessage ("Update");
			// The names of the active objects come from the public GameObject fields and the dog
			// meshes. OfType drops any null field.
			var active = typeof (PlayerSelection_Script).GetFields ().Select (f => f.GetValue (screen)).OfType<GameObject> ().Concat (screen.BIKEMeshObjs).Where (o => o.activeSelf).Select (o => o.name);
			Console.WriteLine ($"{button}: dog {PlayerSelection_Script.BIKEIndex} | {screen.headingText.text} | {screen.speed.text} | {screen.BIKEPriceDisplayText.text} | coins {screen.totalScore.text} | cost {buyPopUP.BIKECost} | level {LevelSelection_Script.loadedLevelName} | active: {string.Join (" ", active)}");
		}
	}
}
