/*
 * Drives the truck to x = -0.53 over 10 s with looping tyre spins, then halts the tyres and the
 * truck sound, waits 1 s and loads build index 4.
 */
using UnityEngine;

public class story_scene3 : MonoBehaviour 
{
	void Start () 
	{
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-0.53f, "time",10f, "easetype", iTween.EaseType.linear,"oncomplete","start_action1","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find("tyre1"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre2"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre3"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre4"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre5"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	}
	
	private void start_action1()
	{
		// The tyre rotations loop forever, so they must be stopped here or they would keep turning
		// through the 1 s pause.
		iTween.Stop(GameObject.Find("tyre1"));
		iTween.Stop(GameObject.Find("tyre2"));
		iTween.Stop(GameObject.Find("tyre3"));
		iTween.Stop(GameObject.Find("tyre4"));
		iTween.Stop(GameObject.Find("tyre5"));
		
		GameObject.Find("truck_sound").GetComponent<AudioSource>().Stop();
		
		// The 1 s delay holds the stopped truck on screen before the scene change.
		Invoke("next",1.0f);
	}
	
	private void next()
	{
		Application.LoadLevel(4);
	}
	
	
	
	
	void Update () 
	{
		
	}
}
