/*
 * Counts calls to robots. Calls one to four each slide the next robot, robot2 to robot5, to x =
 * 3.91 in 0.25 s. The fifth call swings the slider to z = 130, plays the celebration and loads
 * build index 14 after 2 s.
 */
using UnityEngine;

public class truck_scene : MonoBehaviour 
{
	int count;
	
	void Start () 
	{
		count=0;
	}
	
	public void robots()
	{
	count++;
		if(count==1)
		{
			iTween.MoveTo(GameObject.Find("robot2"),iTween.Hash("x",3.91f, "time",0.25f, "easetype", iTween.EaseType.linear));
		}
		
		if(count==2)
		{
			iTween.MoveTo(GameObject.Find("robot3"),iTween.Hash("x",3.91f, "time",0.25f, "easetype", iTween.EaseType.linear));
		}
		
		if(count==3)
		{
			iTween.MoveTo(GameObject.Find("robot4"),iTween.Hash("x",3.91f, "time",0.25f, "easetype", iTween.EaseType.linear));
		}
		
		if(count==4)
		{
			iTween.MoveTo(GameObject.Find("robot5"),iTween.Hash("x",3.91f, "time",0.25f, "easetype", iTween.EaseType.linear));
		}
		
		if(count==5)
		{
			// Resetting to 0 means a sixth call before the load would move robot2 again.
			count=0;
			iTween.RotateTo(GameObject.Find("slider"),iTween.Hash("z",130f, "time",2f, "easetype", iTween.EaseType.easeOutBounce));
			GameObject.Find("great").GetComponent<AudioSource>().Play();
			GameObject.Find("taskparticles1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("taskparticles2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("taskparticles3").GetComponent<ParticleSystem>().Play();

			Invoke("next",2f);
		}
		
	}
	
	private void next()
	{
		Application.LoadLevel(14);
	}
	
	void Update () 
	{
		
	}
}
