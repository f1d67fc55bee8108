/*
 * Runs a scripted assembly sequence in which each tapped part or reached target plays a
 * celebration and unlocks the next step. A button tap stops its tweens and removes its tk2dButton
 * so it fires once. It then shows the part sprite and either starts a delayed lazer tween, whose
 * oncomplete handler opens a BoxCollider2D target, or schedules the next stage with Invoke. Each
 * public colliderN method runs a timed coroutine that returns the lazer and opens the next
 * collider, with GameManager.Instance flags marking the open target. Midway, wires swaps
 * main_scene for wire_scene, and after collider6 the next button appears.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class inner_cheast_making_scene: MonoBehaviour
{
	/// <summary>
	/// These are held as serialized references because they get deactivated, and GameObject.Find
	/// cannot locate inactive objects, so they are switched back on through these fields.
	/// </summary>
	public GameObject full_wires;
	public GameObject main_scene;
	public GameObject wire_scene;
	
	/// <summary>
	/// Hides each part, hint and the next button by setting alpha to 0 rather than deactivating
	/// them, so later GameObject.Find calls still reach them; wire_scene and full_wires stay off
	/// until wires runs.
	/// </summary>
	void Start ()
	{
		full_wires.SetActive (false);
		wire_scene.SetActive (false);
		
		// All six target flags start false; along the flow below each goes true when its collider
		// is enabled and false as its handler begins, so they are set one at a time.
		GameManager.Instance.collider1=false;
		GameManager.Instance.collider2=false; 
		GameManager.Instance.collider3=false; 
		GameManager.Instance.collider4=false; 
		GameManager.Instance.collider5=false; 
		GameManager.Instance.collider6=false; 
		
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("connect_wire_text").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		GameObject.Find("railing").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("battery_pack").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("steel_wire").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		// Only the railing button is left clickable here; the battery pack button is enabled by
		// collider2_action and the steel wire button by wires.
		GameObject.Find("next_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("battery_pack_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("steel_wire_button").GetComponent<tk2dButton> ().enabled = false;
		
		// Colliders are enabled one at a time, each by the step before it, so targets open in
		// order from 1 to 6.
		GameObject.Find("collider1").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("collider2").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("collider3").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("collider4").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("collider5").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("collider6").GetComponent<BoxCollider2D>().enabled=false;
		
	}
	
	/// <summary>
	/// Stops any iTween on the button, removes its tk2dButton so it cannot fire again, and resets
	/// its scale to 1, since a stopped tween can leave it at an in-between size.
	/// </summary>
	void railing_button ()
	{
		iTween.Stop(GameObject.Find("railing_button"));
		DestroyObject(GameObject.Find("railing_button").GetComponent<tk2dButton>());
		GameObject.Find("railing_button").transform.localScale = new Vector2(1,1);
		GameObject.Find("railing").GetComponent<tk2dSprite>().color = new Color(1, 1,1, 1);
		celebration();
		
		// With the 2 s delay, the lazer leaves at 2 s and lands at 3 s, and then
		// railing_button_action is sent to this object.
		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "delay", 2.0f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "railing_button_action", "oncompletetarget", gameObject));

		// Invoking after 2 s lines the tuning sound up with the start of the lazer move.
		Invoke("sound",2);
	}
	
	/// <summary>
	/// Runs when the path1 tween ends, making the lazer draggable and opening the first target.
	/// </summary>
	void railing_button_action ()
	{
		GameObject.Find ("lazer").AddComponent<Drag>();
		GameObject.Find ("lazer").AddComponent<ScaleBtnEffect>();

		GameObject.Find ("collider1").GetComponent<BoxCollider2D>().enabled=true;
		GameManager.Instance.collider1=true;
	}
	
	
	//collider1

	public void collider1()
	{
		// Clears the flag first and removes Drag so the lazer stays put while the sequence plays;
		// the coroutine adds a new Drag at the end.
		GameManager.Instance.collider1=false;
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		Destroy (GameObject.Find ("lazer").GetComponent<Drag>());
		// Pins the lazer to a fixed local point for the effect, whatever spot the drag left it at.
		GameObject.Find("lazer").transform.localPosition=new Vector2(0.08407164f, 6.927145e-1f);
		// Because it is started by name, the coroutine can also be stopped with StopCoroutine
		// using the same string.
		StartCoroutine ("collider1_action");
	}
	
	/// <summary>
	/// Timeline after the hit: the sound starts at 0.1 s, the particles stop at 3.1 s and the sound
	/// at 3.35 s. The lazer then heads to a world position over 2 s with a celebration, and at 5.35
	/// s drag returns and collider2 opens.
	/// </summary>
	IEnumerator collider1_action ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (3.0f);
		GameObject.Find ("lazer_particles").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Stop ();
		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("x", 2.604038f, "y", 1.308263f, "time", 2.0f, "easetype", iTween.EaseType.easeOutBack));
		celebration();
		yield return new WaitForSeconds (2.0f);
		iTween.Resume (GameObject.Find ("lazer"));
		GameObject.Find ("lazer").AddComponent<Drag>();
		// Opening collider2 only here means the second target cannot be reached until the lazer is
		// back and draggable.
		GameObject.Find ("collider2").GetComponent<BoxCollider2D>().enabled=true;
		GameManager.Instance.collider2=true;
		
	}
	
	
	//collider2
	
	public void collider2()
	{
		// Follows the same pattern as collider1, with its own snap point.
		GameManager.Instance.collider2=false;
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		Destroy (GameObject.Find ("lazer").GetComponent<Drag>());
		GameObject.Find("lazer").transform.localPosition=new Vector2(1.698266f, 6.653553e-1f);
		StartCoroutine ("collider2_action");
	}
	
	/// <summary>
	/// Differs from collider1_action at the end: the lazer follows path2 for 1 s with the tuning
	/// sound. A celebration comes at 4.35 s, and at 6.35 s the battery pack button is enabled
	/// instead of another collider.
	/// </summary>
	IEnumerator collider2_action ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (3.0f);
		GameObject.Find ("lazer_particles").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Stop ();
		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("path", iTweenPath.GetPath ("path2"), "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
		sound();
		yield return new WaitForSeconds (1.0f);
		celebration();
		yield return new WaitForSeconds (2.0f);
		GameObject.Find("battery_pack_button").GetComponent<tk2dButton> ().enabled = true;
		// The tween component is added only once the button is usable; battery_pack_button halts
		// any iTween on that object when tapped.
		GameObject.Find ("battery_pack_button").AddComponent<PlayButtonTween>();
		
	}	
	
	/// <summary>
	/// Shows the battery pack. After 2 s battery_pack_button_action shows the hint, and 1 s later
	/// wires switches scenes, so the wire scene appears 3 s after the tap.
	/// </summary>
	void battery_pack_button ()
	{
		iTween.Stop(GameObject.Find("battery_pack_button"));
		DestroyObject(GameObject.Find("battery_pack_button").GetComponent<tk2dButton>());
		GameObject.Find("battery_pack_button").transform.localScale = new Vector2(1,1);
		GameObject.Find("battery_pack").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		celebration();
		Invoke("battery_pack_button_action",2);
	}
	
	void battery_pack_button_action ()
	{
		GameObject.Find("connect_wire_text").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		Invoke("wires",1);
	}
	
	/// <summary>
	/// Removes the chest wires, hides the hint and readies the steel wire button, then swaps
	/// main_scene for wire_scene and shows full_wires.
	/// </summary>
	void wires ()
	{
		DestroyObject (GameObject.Find("wires_in_cheast"));
		GameObject.Find("connect_wire_text").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// These Finds run before main_scene is deactivated; GameObject.Find skips inactive
		// objects, so moving them below the swap would fail for anything under main_scene.
		GameObject.Find("steel_wire_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("steel_wire_button").AddComponent<PlayButtonTween>();
		
		full_wires.SetActive (true);
		main_scene.SetActive (false);
		wire_scene.SetActive (true);

	}
	
	
	/// <summary>
	/// Repeats the railing_button sequence along path1, but its oncomplete handler opens target 3
	/// instead of target 1.
	/// </summary>
	void steel_wire_button ()
	{
		iTween.Stop(GameObject.Find("steel_wire_button"));
		DestroyObject(GameObject.Find("steel_wire_button").GetComponent<tk2dButton>());
		GameObject.Find("steel_wire_button").transform.localScale = new Vector2(1,1);
		GameObject.Find("steel_wire").GetComponent<tk2dSprite>().color = new Color(1, 1,1, 1);
		celebration();
		
		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "delay", 2.0f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "steel_wire_button_action", "oncompletetarget", gameObject));

		Invoke("sound",2);
	}
	
	void steel_wire_button_action ()
	{
		// The lazer has had no Drag since collider2 removed it; this restores it and resumes the
		// collider chain at target 3.
		GameObject.Find ("lazer").AddComponent<Drag>();
		GameObject.Find ("lazer").AddComponent<ScaleBtnEffect>();
		
		GameObject.Find ("collider3").GetComponent<BoxCollider2D>().enabled=true;
		GameManager.Instance.collider3=true;
	}
	
	
	//collider3
	
	public void collider3()
	{
		// Targets 3 to 5 repeat collider1's pattern and differ only in the snap point and in which
		// collider their coroutine opens next.
		GameManager.Instance.collider3=false;
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		Destroy (GameObject.Find ("lazer").GetComponent<Drag>());
		GameObject.Find("lazer").transform.localPosition=new Vector2(1.003108e-1f, 1.342887f);
		StartCoroutine ("collider3_action");
	}
	
	/// <summary>
	/// Uses the same 5.35 s timeline as collider1_action and ends by opening collider4.
	/// </summary>
	IEnumerator collider3_action ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (3.0f);
		GameObject.Find ("lazer_particles").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Stop ();
		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("x", 2.604038f, "y", 1.308263f, "time", 2.0f, "easetype", iTween.EaseType.easeOutBack));
		celebration();
		yield return new WaitForSeconds (2.0f);
		iTween.Resume (GameObject.Find ("lazer"));
		GameObject.Find ("lazer").AddComponent<Drag>();
		GameObject.Find ("collider4").GetComponent<BoxCollider2D>().enabled=true;
		GameManager.Instance.collider4=true;
		
	}
	
	
	//collider4
	
	public void collider4()
	{
		GameManager.Instance.collider4=false;
		GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		Destroy (GameObject.Find ("lazer").GetComponent<Drag>());
		GameObject.Find("lazer").transform.localPosition=new Vector2(5.253039e-2f, 1.008424f);
		StartCoroutine ("collider4_action");
	}
	
	/// <summary>
	/// Ends by opening collider5.
	/// </summary>
	IEnumerator collider4_action ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (3.0f);
		GameObject.Find ("lazer_particles").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Stop ();
		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("x", 2.604038f, "y", 1.308263f, "time", 2.0f, "easetype", iTween.EaseType.easeOutBack));
		celebration();
		yield return new WaitForSeconds (2.0f);
		iTween.Resume (GameObject.Find ("lazer"));
		GameObject.Find ("lazer").AddComponent<Drag>();
		GameObject.Find ("collider5").GetComponent<BoxCollider2D>().enabled=true;
		GameManager.Instance.collider5=true;
		
	}
	
	
	//collider5
	
	public void collider5()
	{
		GameManager.Instance.collider5=false;
		GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		Destroy (GameObject.Find ("lazer").GetComponent<Drag>());
		GameObject.Find("lazer").transform.localPosition=new Vector2(1.799926f, 1.308758f);
		StartCoroutine ("collider5_action");
	}
	
	/// <summary>
	/// Ends by opening collider6, the last target.
	/// </summary>
	IEnumerator collider5_action ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (3.0f);
		GameObject.Find ("lazer_particles").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Stop ();
		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("x", 2.604038f, "y", 1.308263f, "time", 2.0f, "easetype", iTween.EaseType.easeOutBack));
		celebration();
		yield return new WaitForSeconds (2.0f);
		iTween.Resume (GameObject.Find ("lazer"));
		GameObject.Find ("lazer").AddComponent<Drag>();
		GameObject.Find ("collider6").GetComponent<BoxCollider2D>().enabled=true;
		GameManager.Instance.collider6=true;
		
	}

	//collider6
	
	public void collider6()
	{
		// This is the last target; its coroutine ends the chain instead of opening another
		// collider.
		GameManager.Instance.collider6=false;
		GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		Destroy (GameObject.Find ("lazer").GetComponent<Drag>());
		GameObject.Find("lazer").transform.localPosition=new Vector2(1.772622f, 9.674698e-1f);
		StartCoroutine ("collider6_action");
	}
	
	/// <summary>
	/// Sends the lazer along path3 for 1 s, and about 5.35 s after the hit enables and reveals the
	/// next button; the lazer gets no Drag back.
	/// </summary>
	IEnumerator collider6_action ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (3.0f);
		GameObject.Find ("lazer_particles").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Stop ();
		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("path", iTweenPath.GetPath ("path3"), "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
		celebration();
		yield return new WaitForSeconds (2.0f);
		GameObject.Find("next_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);



	}

	
	/// <summary>
	/// Shared reward effect that plays the great sound and three particle systems; it is called
	/// after every completed step.
	/// </summary>
	void celebration ()
	{
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		
		GameObject.Find("taskparticles1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("taskparticles2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("taskparticles3").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Called by name through Invoke after 2 s, and directly from collider2_action.
	/// </summary>
	void sound ()
	{
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();
	}

	
	/// <summary>
	/// Loads scene index 0; next loads 8 and back loads 6, so these indices must follow the build
	/// settings order.
	/// </summary>
	void home_button()
	{	
		Application.LoadLevel(0);			
	}
	
	/// <summary>
	/// Opens the app's store listing through Application.OpenURL.
	/// </summary>
	void rateus_button()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampleworks.robot.factory");
	}

	void next_button()
	{	
		Application.LoadLevel(8);			
	}
	
	void back_button()
	{	
		Application.LoadLevel(6);			
	}
	
	void Update ()
	{
		
	}
}
