/*
 * Animates the closing scene after a call to the ShowAds singleton. The background slides and five
 * tyres spin in endless loops, and two buttons go to scene 0 or scene 1.
 */
using UnityEngine;
public class final_scene : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		ShowAds.Instance.ShowChartboost();

		iTween.MoveTo (GameObject.Find ("bg1"), iTween.Hash ("x", 0f, "time", 10f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

		// Turning 1500 degrees in 5 s spins each tyre at 300 degrees per second. Each loop
		// restarts from the starting rotation.
		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", 1500f, "time", 5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", 1500f, "time", 5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre3"), iTween.Hash ("z", 1500f, "time", 5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre4"), iTween.Hash ("z", 1500f, "time", 5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre5"), iTween.Hash ("z", 1500f, "time", 5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
	

	void home_button ()
	{
		Application.LoadLevel (0);
	}

	void replay_button ()
	{
		Application.LoadLevel (1);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
