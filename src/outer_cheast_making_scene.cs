/*
 * Runs a three-step build sequence. Start hides the glow, battery and next button by zeroing their
 * sprite alpha, and disables every button except the battery one, so the battery step comes first.
 * Each step handler removes its own button, reveals its part and plays a celebration. After 2 s it
 * enables the following button, in the order battery, stand, glow, then next. The other handlers
 * load scenes by build index.
 */
using UnityEngine;
using tk2dRuntime.TileMap;
using UnityEngine.Advertisements;
public class outer_cheast_making_scene : MonoBehaviour 
{
	/// <summary>
	/// Held by reference because Start deactivates it, and GameObject.Find does not return inactive
	/// objects.
	/// </summary>
	public GameObject stands;
	void Start () 
	{
		stands.SetActive(false);
		
		GameObject.Find("glow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("battery").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		
		GameObject.Find("next_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("glow_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("stand_button").GetComponent<tk2dButton>().enabled = false;
		
		
	
	}

	private void battery_button()
	{
		iTween.Stop(GameObject.Find("battery_button"));
		// Destroy takes effect at the end of the frame; removing the button keeps this step from
		// running twice.
		Destroy(GameObject.Find("battery_button").GetComponent<tk2dButton>());
		// Resets any scale the stopped tween left behind; the Vector2 converts with z set to 0.
		GameObject.Find("battery_button").transform.localScale = new Vector2(1f,1f);
		GameObject.Find("battery").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		celebration();
		// Invoke looks the method up by name, so renaming battery_button_action silently stops the
		// sequence at this step.
		Invoke("battery_button_action",2f);
	}
	
	private void battery_button_action()
	{
		GameObject.Find("stand_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("stand_button").AddComponent<PlayButtonTween>();
	}
	
	private void stand_button()
	{
		iTween.Stop(GameObject.Find("stand_button"));
		Destroy(GameObject.Find("stand_button").GetComponent<tk2dButton>());
		GameObject.Find("stand_button").transform.localScale = new Vector2(1f,1f);
		stands.SetActive(true);
		celebration();
		Invoke("stand_button_action",2f);
	}
	
	private void stand_button_action()
	{
		GameObject.Find("glow_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("glow_button").AddComponent<PlayButtonTween>();
	}
	
	private void glow_button()
	{
		iTween.Stop(GameObject.Find("glow_button"));
		Destroy(GameObject.Find("glow_button").GetComponent<tk2dButton>());
		GameObject.Find("glow_button").transform.localScale = new Vector2(1f,1f);
		GameObject.Find("glow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		celebration();
		Invoke("glow_button_action",2f);
	}
	
	private void glow_button_action()
	{
		GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		// Only at this point can the player move forward; this sprite has been transparent since
		// Start.
		GameObject.Find("next_button").GetComponent<tk2dButton>().enabled = true;
	}
	
	private void celebration()
	{
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("taskparticles2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("taskparticles3").GetComponent<ParticleSystem>().Play();
	}
	
	private void home_button()
	{
		Application.LoadLevel(0);
	}
	
	private void rateus_button()
	{		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.robot.factory");
	}
	
	private void next_button()
	{
		Application.LoadLevel(7);
	}
	
	private void back_button()
	{
		Application.LoadLevel(5);
	}
	
	void Update()
	{
	}
}
