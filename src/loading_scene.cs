/*
 * Shows an interstitial ad, tips the wire to z 0, and plays a spark sound from 0.5 s to 1.25 s
 * before the loading animation starts. At 6.5 s it prepares the next ad and loads scene 5.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class loading_scene: MonoBehaviour
{	
	void Start ()
	{
	
		ShowAds.Instance.ShowAdmobInterstitial();
	
		iTween.RotateTo (GameObject.Find ("wire"), iTween.Hash ("z", 0, "time", 1.0f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "start_action1", "oncompletetarget", gameObject));
		
		StartCoroutine ("start_action1");
	}
	
	IEnumerator start_action1 ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("spark_sound").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (0.75f);
		GameObject.Find ("spark_sound").GetComponent<AudioSource>().Stop ();
		GameObject.Find ("loading").GetComponent<tk2dSpriteAnimator>().Play ();
		yield return new WaitForSeconds (5.25f);
		ShowAds.Instance.InitializeAdmobInterstitial ();
		Application.LoadLevel(5);		
	}
	
	

	
	
	void Update ()
	{
	
	}
	
}
