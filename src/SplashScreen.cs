/*
 * Shows the splash image, starts an analytics session and loads scene index 1 after one second.
 * The static flag lasts across scene loads, so coming back to this scene quits the app, and so
 * does pressing Escape.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {
	public		GameObject	splashImage;
	private static bool splashScreenShown = false;	
	
	public GoogleAnalyticsV3 googleAnalytics;
	
	// Use this for initialization
	void Start()
	{  
		if (!splashScreenShown)
		{
			googleAnalytics.StartSession ();
			googleAnalytics.LogScreen("Horror_Forest_Zombie_Killer_Splash_Screen");
			splashScreenShown = true;
			splashImage.SetActive(true);
			StartCoroutine(LoadMenu());
		}
		else
		{
			splashImage.SetActive(false);
			Application.Quit ();
		}
	}
	IEnumerator LoadMenu() {
		yield return new WaitForSeconds(1); 
		Application.LoadLevel(1);
	}
	void LateUpdate () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
	}
}
