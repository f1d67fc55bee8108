/*
 * Runs the leg assembly as a chain of taps: the tube button unlocks the pipe button, which unlocks
 * the wire button, each after a 2 s celebration. The wire button briefly shows both wire halves
 * and then hint text. After that, wires swaps main_scene for wire_scene and makes right_side
 * draggable. right_side slides that piece into place and, 3 s later, reveals the next button.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class leg_scene: MonoBehaviour
{
	/// <summary>
	/// These are serialized because they are toggled while inactive, and GameObject.Find cannot
	/// reach inactive objects.
	/// </summary>
	public GameObject wires_right_side;
	public GameObject wires_left_side;

	public GameObject full_wires;
	public GameObject main_scene;
	public GameObject wire_scene;
	
	/// <summary>
	/// Hides sprites with alpha 0 rather than deactivating them so later Finds still work; only the
	/// tube button starts out usable.
	/// </summary>
	void Start ()
	{
		wires_left_side.SetActive (false);
		wires_right_side.SetActive (false);

		full_wires.SetActive (false);
		wire_scene.SetActive (false);
	
		GameObject.Find("tube").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("pipe").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("connect_wire_text").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("drag_this_text").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("next_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("pipe_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("wire_button").GetComponent<tk2dButton> ().enabled = false;
		
	}
	
	/// <summary>
	/// Each tap handler follows the same steps: stop tweens, remove the tk2dButton so it fires
	/// once, reset the scale, reveal the part, celebrate, then unlock the next button 2 s later.
	/// </summary>
	void tube_button ()
	{
		iTween.Stop(GameObject.Find("tube_button"));
		DestroyObject(GameObject.Find("tube_button").GetComponent<tk2dButton>());
		GameObject.Find("tube_button").transform.localScale = new Vector2(1,1);
		GameObject.Find("tube").GetComponent<tk2dSprite>().color = new Color(1, 1,1, 1);
		celebration();
		Invoke("tube_button_action",2);
	}
	
	void tube_button_action ()
	{
		GameObject.Find("pipe_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("pipe_button").AddComponent<PlayButtonTween>();
	}
	
	void pipe_button ()
	{
		iTween.Stop(GameObject.Find("pipe_button"));
		DestroyObject(GameObject.Find("pipe_button").GetComponent<tk2dButton>());
		GameObject.Find("pipe_button").transform.localScale = new Vector2(1,1);
		GameObject.Find("pipe").GetComponent<tk2dSprite>().color = new Color(1, 1,1, 1);
		celebration();
		Invoke("pipe_button_action",2);
	}
	
	void pipe_button_action ()
	{
		GameObject.Find("wire_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("wire_button").AddComponent<PlayButtonTween>();
	}
	
	/// <summary>
	/// Shows both wire halves for 3 s in total: 2 s until wire_button_action, then 1 s more until
	/// wires hides them.
	/// </summary>
	void wire_button ()
	{
		iTween.Stop(GameObject.Find("wire_button"));
		DestroyObject(GameObject.Find("wire_button").GetComponent<tk2dButton>());
		GameObject.Find("wire_button").transform.localScale = new Vector2(1,1);

		wires_left_side.SetActive (true);
		wires_right_side.SetActive (true);

		celebration();
		Invoke("wire_button_action",2);
	}
	
	void wire_button_action ()
	{
		GameObject.Find("connect_wire_text").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		Invoke("wires",1);
	}
	
	void wires ()
	{
		wires_left_side.SetActive (false);
		wires_right_side.SetActive (false);

		GameObject.Find("connect_wire_text").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("drag_this_text").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		// Drag is added before main_scene is turned off, because Find skips inactive objects.
		GameObject.Find("right_side").AddComponent<Drag>();
		GameObject.Find("right_side").AddComponent<ScaleBtnEffect>();

		full_wires.SetActive (true);
		main_scene.SetActive (false);
		wire_scene.SetActive (true);
		
	}

	/// <summary>
	/// Hides the hint and moves right_side to local x 1.04 over 1 s; the coroutine's first wait
	/// matches that time, so the celebration plays as the piece arrives.
	/// </summary>
	public void right_side()
	{
		GameObject.Find("drag_this_text").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo (GameObject.Find ("right_side"), iTween.Hash ("x", 1.04f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		StartCoroutine (right_side_action ());
	}

	IEnumerator right_side_action ()
	{
		yield return new WaitForSeconds (1.0f);
		celebration();
		yield return new WaitForSeconds (2.0f);
		GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = true;
		}

	
	void celebration ()
	{
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		
		GameObject.Find("taskparticles1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("taskparticles2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("taskparticles3").GetComponent<ParticleSystem>().Play();
	}
	
	void home_button()
	{	
		Application.LoadLevel(0);			
	}
	
	void rateus_button()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampleworks.robot.factory");
	}
	
	/// <summary>
	/// Scene indices 10 and 8 must match the build order.
	/// </summary>
	void next_button()
	{	
		Application.LoadLevel(10);			
	}
	
	void back_button()
	{	
		Application.LoadLevel(8);			
	}
	
	void Update ()
	{
		
	}
}
