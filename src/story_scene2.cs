/*
 * Same truck cutscene as the first story scene, but its completion callback loads build index 3
 * instead of 2.
 */
using UnityEngine;

public class story_scene2 : MonoBehaviour 
{
	void Start () 
	{
		// oncomplete is resolved by name on the oncompletetarget object, so start_action1 must
		// keep its name and stay on this component.
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-2.86f, "time",10f, "easetype", iTween.EaseType.linear,"oncomplete","start_action1","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find("tyre1"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre2"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre3"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre4"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre5"),iTween.Hash("z",1500f, "time",5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	}
	
	private void start_action1()
	{
		// Reached only after the full 10 s move.
		Application.LoadLevel(3);
	}
	
	void Update () 
	{
		
	}
}
