/*
 * Shows an interstitial ad, slides the robots to local x 10.36 over ten seconds, then prepares the
 * next ad and loads scene 13.
 */
using UnityEngine;

public class moving_scene: MonoBehaviour
{	
	void Start ()
	{
		ShowAds.Instance.ShowAdmobInterstitial();

		iTween.MoveTo (GameObject.Find ("robots"), iTween.Hash ("x", 10.36f, "time", 10.0f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "start_action", "oncompletetarget", gameObject));
	}

	void start_action()
	{
		ShowAds.Instance.InitializeAdmobInterstitial ();
		Application.LoadLevel(13);
	}
	
	void Update ()
	{
	
	}
	
}
