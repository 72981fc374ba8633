// A plain stand-in for the ad service, not an ad service: it shows no ad and only logs the request.
using UnityEngine;

public class ADManager
{
	public static ADManager _instance = new ADManager ();

	public void ShowInsertDelay (float delay)
	{
		Debug.Log ("Interstitial ad asked for after " + delay + " s");
	}
}
