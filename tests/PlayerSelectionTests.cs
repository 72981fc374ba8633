/*
 * These NUnit tests build the screen with Program.BuildScreen and drive it with BtnController
 * calls and Update messages. They then check which objects are active and what the text fields
 * show. Static state outlives each test, so SetUp resets the dog index, the coins (set to 3000),
 * the cost, the level name and the released key.
 */
using System.Linq;
using NUnit.Framework;
using UnityEngine;

public class PlayerSelectionTests
{
	[SetUp]
	public void SetUp ()
	{
		PlayerSelection_Script.BIKEIndex = 0;
		PlayerPrefs.SetInt ("TotalCoins", 3000);
		buyPopUP.BIKECost = 0;
		LevelSelection_Script.loadedLevelName = null;
		Input.releasedKey = KeyCode.None;
	}

	/// <summary>
	/// Gives one flag per mesh, in order. For example, when dog 2 is shown the result is {false,
	/// false, true}.
	/// </summary>
	static bool[] Shown (PlayerSelection_Script screen)
	{
		return screen.BIKEMeshObjs.Select (mesh => mesh.activeSelf).ToArray ();
	}

	static string Info (PlayerSelection_Script screen)
	{
		return PlayerSelection_Script.BIKEIndex + " " + screen.headingText.text + " " + screen.speed.text + " " + screen.BIKEPriceDisplayText.text;
	}

	[Test]
	public void OpeningShowsTheSavedDog ()
	{
		PlayerSelection_Script.BIKEIndex = 2;
		// Speed is set to 0 before opening. The test expects the screen to restore it to 1.
		Time.timeScale = 0;
		PlayerSelection_Script screen = Program.BuildScreen ();
		Assert.AreEqual (1, Time.timeScale);
		// Turning the screen off and on reruns OnEnable. The test expects that to turn the camera
		// and play button back on.
		screen.gameObject.SetActive (false);
		screen.MyCamera.SetActive (false);
		screen.playButton.SetActive (false);
		screen.gameObject.SetActive (true);
		Assert.IsTrue (screen.MyCamera.activeSelf && screen.playButton.activeSelf);
		Assert.AreEqual (new [] { false, false, true }, Shown (screen));
		// The index changes while the screen is off, so the reopened screen should read BIKEIndex
		// afresh.
		PlayerSelection_Script.BIKEIndex = 0;
		screen.gameObject.SetActive (false);
		screen.playButton.SetActive (false);
		screen.gameObject.SetActive (true);
		Assert.IsTrue (screen.playButton.activeSelf);
		Assert.AreEqual (new [] { true, false, false }, Shown (screen));
	}

	[Test]
	public void FrameShowsTheSavedCoins ()
	{
		PlayerSelection_Script screen = Program.BuildScreen ();
		screen.gameObject.SendMessage ("Update");
		// Coins appear only after a frame, as the saved 3000 followed by "$".
		Assert.AreEqual ("3000$", screen.totalScore.text);
	}

	[Test]
	public void NextAndPreviousWrapAndShowTheChosenDog ()
	{
		PlayerSelection_Script screen = Program.BuildScreen ();
		// Previous from dog 0 wraps to dog 2, and Next from dog 2 wraps back to dog 0.
		screen.BtnController ("Previous");
		Assert.AreEqual ("2 马克斯 Fastest Price  :       5000 ", Info (screen));
		screen.BtnController ("Next");
		Assert.AreEqual ("0 里奥 Medum Price  :       Free ", Info (screen));
		screen.BtnController ("Next");
		Assert.AreEqual ("1 汤米 Fast Price  :       3000 ", Info (screen));
		screen.gameObject.SendMessage ("Update");
		Assert.AreEqual (new [] { false, true, false }, Shown (screen));
	}

	[Test]
	public void BuyOpensThePopupThatTheCoinsAllow ()
	{
		PlayerSelection_Script screen = Program.BuildScreen ();
		// Dog 0 is free, so Buy opens no popup.
		screen.BtnController ("Buy");
		Assert.IsFalse (screen.buyPopUpSuccess.activeSelf || screen.buyPopUpFailed.activeSelf);
		Assert.IsTrue (screen.gameObject.activeSelf);
		// Dog 2 costs 5000, which is more than the 3000 coins, so the failed popup opens.
		screen.BtnController ("Previous");
		screen.BtnController ("Buy");
		Assert.IsTrue (screen.buyPopUpFailed.activeSelf);
		Assert.IsFalse (screen.buyPopUpSuccess.activeSelf || screen.gameObject.activeSelf);
		screen.BtnController ("buyBack");
		// This moves from dog 2 to dog 1, which costs 3000. A price equal to the coins counts as
		// affordable.
		screen.BtnController ("Previous");
		screen.BtnController ("Buy");
		Assert.IsTrue (screen.buyPopUpSuccess.activeSelf);
		Assert.IsFalse (screen.gameObject.activeSelf);
		Assert.AreEqual (3000, buyPopUP.BIKECost);
	}

	[Test]
	public void BuyBackReopensTheScreen ()
	{
		PlayerSelection_Script.BIKEIndex = 2;
		PlayerSelection_Script screen = Program.BuildScreen ();
		// Dog 2 cannot be afforded, so buyBack has to close the failed popup.
		screen.BtnController ("Buy");
		screen.BtnController ("buyBack");
		Assert.IsFalse (screen.buyPopUpFailed.activeSelf);
		Assert.IsTrue (screen.gameObject.activeSelf);
		Assert.AreEqual (new [] { false, false, true }, Shown (screen));
	}

	[Test]
	public void PlayOpensLevelSelection ()
	{
		PlayerSelection_Script screen = Program.BuildScreen ();
		screen.BtnController ("Play");
		Assert.IsTrue (screen.levelSelection.activeSelf);
		Assert.IsFalse (screen.gameObject.activeSelf);
	}

	[Test]
	public void BackOpensTheMainMenu ()
	{
		PlayerSelection_Script screen = Program.BuildScreen ();
		screen.gameObject.SendMessage ("Update");
		screen.BtnController ("Back");
		Assert.IsTrue (screen.mainmenu.activeSelf && screen.camera1.activeSelf && screen.loading.activeSelf);
		Assert.IsFalse (screen.gameObject.activeSelf || screen.MyCamera.activeSelf);
		Assert.AreEqual (new [] { false, false, false }, Shown (screen));
	}

	[Test]
	public void EscapeLoadsTheMenu ()
	{
		PlayerSelection_Script screen = Program.BuildScreen ();
		// An Escape release during a frame should load "Menu".
		Input.releasedKey = KeyCode.Escape;
		screen.gameObject.SendMessage ("Update");
		Assert.IsTrue (screen.loading.activeSelf);
		Assert.AreEqual ("Menu", LevelSelection_Script.loadedLevelName);
	}
}
