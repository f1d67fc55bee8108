/*
 * Runs a wiring and install sequence. Two wires are moved into place one after the other, each
 * followed by a spark sound and a celebration. That unlocks an on button, which opens screens that
 * are stepped through by the folder, software and install buttons until a timed install ends and
 * the next button appears. Progress is held only in which buttons are enabled, which sprites are
 * visible and which screen is active. Objects are looked up with GameObject.Find, which returns
 * only active objects, so the scene's names and active states must match these strings.
 */
using UnityEngine;
using System.Collections;
public class computer_scene : MonoBehaviour {

	public GameObject screens;
	public GameObject screen1;
	public GameObject screen2;
	public GameObject screen3;
	public GameObject screen4;

	// Use this for initialization
	void Start () {
		screens.SetActive (false);

		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("on_button").GetComponent<tk2dButton> ().enabled = false;
	}

	public void wire1 ()
	{
		iTween.MoveTo (GameObject.Find ("wire1"), iTween.Hash ("x", 2.29706f, "y", 2.697421f, "time", 1f, "easetype", iTween.EaseType.linear));
		StartCoroutine (wire1_action ());
	}

	/// <summary>
	/// This is timed to the 1 s tween in wire1. The spark starts as the wire arrives and plays for
	/// 2 s. Two seconds after the celebration, 5 s in all, indication2 shows and wire2 gets its
	/// Drag and ScaleBtnEffect components.
	/// </summary>
	IEnumerator wire1_action ()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("spark_sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		GameObject.Find ("spark_sound").GetComponent<AudioSource> ().Stop ();
		celebration ();
		yield return new WaitForSeconds (2f);
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("wire2").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("wire2").AddComponent<Drag> ();
	}

	public void wire2 ()
	{
		iTween.MoveTo (GameObject.Find ("wire2"), iTween.Hash ("x", 0.1481146f, "y", -0.09f, "time", 1f, "easetype", iTween.EaseType.linear));
		StartCoroutine (wire2_action ());
	}

	IEnumerator wire2_action ()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("spark_sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		GameObject.Find ("spark_sound").GetComponent<AudioSource> ().Stop ();
		celebration ();
		yield return new WaitForSeconds (2f);
		GameObject.Find ("on_button").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("on_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	void on_button ()
	{
		iTween.Stop(GameObject.Find ("on_button"));
		Destroy (GameObject.Find ("on_button").GetComponent<tk2dButton> ());
		GameObject.Find ("on_button").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		screens.SetActive (true);
		screen1.SetActive (true);
		screen2.SetActive (false);
		screen3.SetActive (false);
		screen4.SetActive (false);
	}

	void folder_button ()
	{
		screen1.SetActive (false);
		screen2.SetActive (true);

		GameObject.Find ("robot_software_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("robot_software_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
	}

	void software_button ()
	{
		Destroy (GameObject.Find ("software_button"));
		GameObject.Find ("robot_software_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("robot_software_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	void robot_software_button ()
	{
		screen2.SetActive (false);
		screen3.SetActive (true);
	}

	void install_button ()
	{
		screen3.SetActive (false);
		screen4.SetActive (true);
		GameObject.Find ("files").GetComponent<AudioSource> ().Play ();
		// Invoke finds install_button_action by name, so renaming that method silently stops this
		// 9.75 s install from finishing.
		Invoke ("install_button_action", 9.75f);
	}

	void install_button_action ()
	{
		GameObject.Find ("files").GetComponent<AudioSource> ().Stop ();
		// Found by name, so this depends on screen4 still being active, as install_button left it.
		GameObject.Find ("screen4").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("load").GetComponent<tk2dSpriteAnimator> ().Stop ();
		celebration ();
		// The 2 s gap lets the celebration play before the next button is revealed.
		Invoke ("next", 2f);
	}

	void next ()
	{
		GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = true;
	}

	void celebration ()
	{
		GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskparticles2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskparticles3").GetComponent<ParticleSystem> ().Play ();
	}

	void home_button ()
	{
		// Loads by build index, so these numbers follow the scene order in the build settings.
		Application.LoadLevel (0);
	}

	void rateus_button ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + "com.example.robot.factory");
	}

	void next_button ()
	{
		Application.LoadLevel (12);
	}

	void back_button ()
	{
		Application.LoadLevel (10);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
