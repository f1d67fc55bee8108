/*
 * Brings in the title and the play button, plays two sounds on cue, and loads scene 1 when play is
 * tapped.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class main_menu: MonoBehaviour
{	
	void Start ()
	{
		GameObject.Find("play_button").GetComponent<tk2dButton> ().enabled = false;

		iTween.MoveTo(GameObject.Find("title"), iTween.Hash("path",iTweenPath.GetPath("path1"),"time",1.5f,"easetype",iTween.EaseType.easeOutBack));
		// The play button scales in after 1.25 s over 1.5 s, and start_action enables it at 2.75
		// s, so it cannot be pressed while it is still growing.
		iTween.ScaleTo(GameObject.Find("play_button"),iTween.Hash("x",1,"y",1,"delay",1.25f,"time",1.5f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","start_action","oncompletetarget",gameObject));
		
		StartCoroutine (sound ());
	}
	
	IEnumerator sound ()
	{
		yield return new WaitForSeconds (0.25f);
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();
		// The drop sound at 1.25 s lands just before the 1.5 s title move ends, and the title
		// effects are added after it.
		yield return new WaitForSeconds (1.0f);
		GameObject.Find("drop").GetComponent<AudioSource>().Play();

		GameObject.Find ("title").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("title").AddComponent<DownArrowEffect>();
	}
	
	void start_action()
	{
		GameObject.Find("play_button").GetComponent<tk2dButton> ().enabled = true;
	}
	
	void play_button()
	{	
		Application.LoadLevel (1);
	}
	
	
	void Update ()
	{
	
	}
}
