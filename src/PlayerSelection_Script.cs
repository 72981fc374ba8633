/*
 * Drives a character selection screen where a static index picks which of three mesh objects is
 * shown. Buttons step that index, open level selection, return to the menu or start a purchase.
 * OnEnable and Update keep only the mesh at BIKEIndex active, and OnDisable hides all three.
 * Buying checks the saved coin total against a fixed price and passes that price to buyPopUP
 * before swapping this screen for a success or failure popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSelection_Script : MonoBehaviour
{
	public GameObject buyButton;
	public GameObject playButton;
	public GameObject dogSelection;
	public GameObject buyPopUpSuccess;
	public GameObject buyPopUpFailed;
	public GameObject levelSelection;
	public GameObject MyCamera;
	/// <summary>
	/// Static, so the chosen index lasts while this object is disabled and is shared by every
	/// instance; it starts at 0.
	/// </summary>
	public static int BIKEIndex = 0;
	public string animation_name;
	public GameObject[] BIKEMeshObjs;
	public Text BIKEPriceDisplayText;
	public Text headingText;
	public Text totalScore;
	public Text speed;
	public GameObject loading;
	public GameObject mainmenu;
	public GameObject camera1;
	void Start ()
	{
		Time.timeScale = 1;

	}
	void OnEnable ()
	{
		MyCamera.SetActive (true);
		// From here on dogSelection is this screen itself, so the purchase and buyBack steps hide
		// and show this object.
		dogSelection = gameObject;
		playButton.SetActive (true);
		// BIKEMeshObjs must hold at least three entries; an index outside 0 to 2 leaves the meshes
		// as they were.
		if (BIKEIndex == 0) {
			BIKEMeshObjs [0].SetActive (true);
			BIKEMeshObjs [1].SetActive (false);
			BIKEMeshObjs [2].SetActive (false);
		} else if (BIKEIndex == 1) {
			BIKEMeshObjs [0].SetActive (false);
			BIKEMeshObjs [1].SetActive (true);
			BIKEMeshObjs [2].SetActive (false);
		} else if (BIKEIndex == 2) {
			BIKEMeshObjs [0].SetActive (false);
			BIKEMeshObjs [1].SetActive (false);
			BIKEMeshObjs [2].SetActive (true);
		}
	}
	void Update ()
	{
		// The coin total is read from PlayerPrefs every frame, so a change to the stored value
		// shows up at once.
		totalScore.text = PlayerPrefs.GetInt ("TotalCoins") + "$";
		// Escape stores "Menu" in LevelSelection_Script.loadedLevelName and shows the loading
		// object.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			LevelSelection_Script.loadedLevelName = "Menu";
			loading.SetActive (true);
		}
		Debug.Log (dogSelection.activeSelf);
		if (dogSelection.activeSelf) {
			// Next and Previous only switch the new mesh on, so this per-frame pass is what
			// switches the previously shown one off.
			if (BIKEIndex == 0) {
				BIKEMeshObjs [0].SetActive (true);
				BIKEMeshObjs [1].SetActive (false);
				BIKEMeshObjs [2].SetActive (false);
			} else if (BIKEIndex == 1) {
				BIKEMeshObjs [0].SetActive (false);
				BIKEMeshObjs [1].SetActive (true);
				BIKEMeshObjs [2].SetActive (false);
			} else if (BIKEIndex == 2) {
				BIKEMeshObjs [0].SetActive (false);
				BIKEMeshObjs [1].SetActive (false);
				BIKEMeshObjs [2].SetActive (true);
			}
		} else {
			BIKEMeshObjs [0].SetActive (false);
			BIKEMeshObjs [1].SetActive (false);
			BIKEMeshObjs [2].SetActive (false);
		}
	}

	public void BtnController (string btnName)
	{
		switch (btnName) {				
		case "Next":
			showNextBIKE ();
			break;

		case "Previous":
			showPreviousBIKE ();
			break;
	      
		case "Play":

			levelSelection.SetActive (true);
			gameObject.SetActive (false);
			ADManager._instance.ShowInsertDelay (0.3f);
			break;

		case "Buy":
			purchaseBIKEs ();
			break;

		// Closes the failure popup and shows this screen again, which runs OnEnable.
		case "buyBack":
			buyPopUpFailed.SetActive (false);
			dogSelection.SetActive (true);
			break;

		case "Back":
			gameObject.SetActive (false);
			mainmenu.SetActive (true);
			camera1.SetActive (true);
			MyCamera.SetActive (false);
			loading.SetActive (true);
			ADManager._instance.ShowInsertDelay (0.3f);
			break;
	   

		}
	}

	void  showNextBIKE ()
	{
		BIKEIndex++;
		// Wraps past the last mesh: with three meshes, index 2 becomes 3, which is above 2, so it
		// goes back to 0.
		if (BIKEIndex > BIKEMeshObjs.Length - 1)
		
			BIKEIndex = 0;

		BIKEMeshObjs [BIKEIndex].SetActive (true);
		showBIKEINFO ();
	}

	void  showPreviousBIKE ()
	{
		BIKEIndex--;

		// Going below 0 wraps to the last mesh, so 0 becomes -1 and then 2 with three meshes.
		if (BIKEIndex < 0)
			BIKEIndex = BIKEMeshObjs.Length - 1;

		BIKEMeshObjs [BIKEIndex].SetActive (true);

		showBIKEINFO ();
	}

	void  showBIKEINFO ()
	{
		// Only indices 0 to 2 update the texts; the price shown is display text, and purchaseBIKEs
		// uses its own price literals.
		switch (BIKEIndex) {
           
		case 0:
			animation_name = "dog1";
			headingText.text = "里奥";
			speed.text = "Medum";
			BIKEPriceDisplayText.text = "Price  :       Free ";

			playButton.SetActive (true);
			break;

		case 1:
			animation_name = "dog2";
			headingText.text = "汤米";
			speed.text = "Fast";
			BIKEPriceDisplayText.text = "Price  :       3000 ";
			playButton.SetActive (true);
			break;

		case 2:
			animation_name = "dog3";
			headingText.text = "马克斯";
			speed.text = "Fastest";
			BIKEPriceDisplayText.text = "Price  :       5000 ";
			playButton.SetActive (true);
			break;
		}

	}
	/// <summary>
	/// Checks the saved coin total against the price for the current index. On success it stores
	/// the price in buyPopUP.BIKECost and opens the success popup, taking no coins here. Either way
	/// this screen is hidden, which runs OnDisable.
	/// </summary>
	void purchaseBIKEs ()
	{
		Debug.Log ("purchaseDog Index:" + BIKEIndex);
		// Index 0 has no case, so nothing happens when it is selected.
		switch (BIKEIndex) {
		
		case 1:
			if (PlayerPrefs.GetInt ("TotalCoins") >= 3000) {
				buyPopUP.BIKECost = 3000;
				buyPopUpSuccess.SetActive (true);
				dogSelection.SetActive (false);
				
			} else {
				buyPopUpFailed.SetActive (true);
				dogSelection.SetActive (false);
			}
			break;

		case 2:
			if (PlayerPrefs.GetInt ("TotalCoins") >= 5000) {
				buyPopUP.BIKECost = 5000;
				buyPopUpSuccess.SetActive (true);
				dogSelection.SetActive (false);

			} else {
				buyPopUpFailed.SetActive (true);
				dogSelection.SetActive (false);
			}
			break;

		case 3:
			if (PlayerPrefs.GetInt ("TotalCoins") >= 10000) {
				buyPopUP.BIKECost = 10000;
				buyPopUpSuccess.SetActive (true);
				dogSelection.SetActive (false);
				
			} else {
				buyPopUpFailed.SetActive (true);
				dogSelection.SetActive (false);
			}
			break;
		}
   

	}

	void OnDisable ()
	{
		// The camera is switched on again here; the "Back" button deactivates this object first,
		// so its MyCamera.SetActive(false) comes after this and the camera stays off.
		MyCamera.SetActive (true);
		BIKEMeshObjs [0].SetActive (false);
		BIKEMeshObjs [1].SetActive (false);
		BIKEMeshObjs [2].SetActive (false);
	}
}
