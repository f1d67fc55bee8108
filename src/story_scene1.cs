/*
 * Plays a cutscene in which the truck drives linearly to x = -2.86 over 10 s while five tyres
 * spin. When the move completes, iTween calls start_action1 on this object, which loads build
 * index 2.
 */
using UnityEngine;

public class story_scene1 : MonoBehaviour 
{
	void Start () 
	{
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-2.86f, "time",10f, "easetype", iTween.EaseType.linear,"oncomplete","start_action1","oncompletetarget",gameObject));
		// The tyre spin loops with no end, so it only stops when the scene is unloaded.
		iTween.RotateTo(GameObject.Find("tyre1"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre2"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre3"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre4"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre5"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	}
	
	private void start_action1()
	{
		Application.LoadLevel(2);
	}
	
	void Update () 
	{
		
	}
}
