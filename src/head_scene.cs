/*
 * Runs a two-phase head assembly. In the first phase the fan, chip and rod buttons each show a
 * part, celebrate and unlock the next button after 2 s. The rod then shows a wiring prompt, swaps
 * the main view for the wire view and unlocks the stand, and the stand brings up the next button.
 * The first next press starts the second phase: ball, cover and drill. After that the laser is
 * dragged onto four spots in turn, each guarded by a collider and a GameManager flag, then come
 * the eyes button and a second next press that loads scene 9. All ordering comes from enabling one
 * button or collider at the end of the step before it.
 */
using UnityEngine;
using System.Collections;
public class head_scene : MonoBehaviour {

	/// <summary>
	/// Counts presses of next_button: 1 switches to the second phase, and 2 leaves the scene.
	/// </summary>
	int count;

	public GameObject stands;
	public GameObject eyes;
	public GameObject full_wires;
	public GameObject main_scene;
	public GameObject wire_scene;

	// Use this for initialization
	void Start () 
	{
		ShowAds.Instance.ShowUnityAd();


		count = 0;

		full_wires.SetActive (false);
		wire_scene.SetActive (false);

		// Resets the shared GameManager flags so that no laser spot starts out active. Each flag
		// is set true only at the moment its collider is enabled.
		GameManager.Instance.collider1 = false;
		GameManager.Instance.collider2 = false;
		GameManager.Instance.collider3 = false;
		GameManager.Instance.collider4 = false;

		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		GameObject.Find ("connect_wire_text").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("fan").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("chip").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("rod").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		stands.SetActive (false);
		GameObject.Find ("ball").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("cover").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		eyes.SetActive (false);

		GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("chip_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("rod_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("stand_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("ball_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("ball_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("cover_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("cover_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("drill_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("drill_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("eyes_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("eyes_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		// The laser spot colliders start off. Each one is switched on only by the step before it,
		// starting with drill_button_action.
		GameObject.Find ("collider1").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("collider2").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("collider3").GetComponent<BoxCollider2D> ().enabled = false;
		GameObject.Find ("collider4").GetComponent<BoxCollider2D> ().enabled = false;
	}

	/// <summary>
	/// Every part button follows this pattern. It stops its tween and destroys the tk2dButton so it
	/// can't fire twice, then resets a scale the tween may have changed. It then shows the part,
	/// celebrates, and after 2 s unlocks the next button with a PlayButtonTween.
	/// </summary>
	void fan_button ()
	{
		iTween.Stop(GameObject.Find ("fan_button"));
		Destroy (GameObject.Find ("fan_button").GetComponent<tk2dButton> ());
		GameObject.Find ("fan_button").transform.localScale = new Vector2(1f,1f);

		GameObject.Find ("fan").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		celebration ();
		// Invoke finds fan_button_action by name, so renaming it silently breaks the chain to the
		// chip button.
		Invoke ("fan_button_action", 2f);
	}

	void fan_button_action ()
	{
		GameObject.Find ("chip_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("chip_button").AddComponent<PlayButtonTween>();
	}

	void chip_button ()
	{
		iTween.Stop(GameObject.Find ("chip_button"));
		Destroy (GameObject.Find ("chip_button").GetComponent<tk2dButton> ());
		GameObject.Find ("chip_button").transform.localScale = new Vector2(1f,1f);

		GameObject.Find ("chip").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		celebration ();
		Invoke ("chip_button_action", 2f);
	}

	void chip_button_action ()
	{
		GameObject.Find ("rod_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("rod_button").AddComponent<PlayButtonTween>();
	}

	void rod_button ()
	{
		iTween.Stop(GameObject.Find ("rod_button"));
		Destroy (GameObject.Find ("rod_button").GetComponent<tk2dButton> ());
		GameObject.Find ("rod_button").transform.localScale = new Vector2(1f,1f);

		GameObject.Find ("rod").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		celebration ();
		Invoke ("rod_button_action", 2f);
	}

	/// <summary>
	/// Shows the wire prompt for 1 s before wires switches the views.
	/// </summary>
	void rod_button_action ()
	{
		GameObject.Find ("connect_wire_text").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		Invoke ("wires", 1f);
	}

	void wires ()
	{
		Destroy (GameObject.Find ("wires_in_head"));
		GameObject.Find ("connect_wire_text").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("stand_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("stand_button").AddComponent<PlayButtonTween>();

		full_wires.SetActive (true);
		main_scene.SetActive (false);
		wire_scene.SetActive (true);

	}

	void stand_button ()
	{
		iTween.Stop(GameObject.Find ("stand_button"));
		Destroy (GameObject.Find ("stand_button").GetComponent<tk2dButton> ());
		GameObject.Find ("stand_button").transform.localScale = new Vector2(1f,1f);

		stands.SetActive (true);
		celebration ();
		Invoke ("stand_button_action", 2f);
	}

	void stand_button_action ()
	{
		GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	void ball_button ()
	{
		iTween.Stop(GameObject.Find ("ball_button"));
		Destroy (GameObject.Find ("ball_button").GetComponent<tk2dButton> ());
		GameObject.Find ("ball_button").transform.localScale = new Vector2(1f,1f);

		GameObject.Find ("ball").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		celebration ();
		Invoke ("ball_button_action", 2f);
	}

	void ball_button_action ()
	{
		GameObject.Find ("cover_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("cover_button").AddComponent<PlayButtonTween>();
	}

	void cover_button ()
	{
		iTween.Stop(GameObject.Find ("cover_button"));
		Destroy (GameObject.Find ("cover_button").GetComponent<tk2dButton> ());
		GameObject.Find ("cover_button").transform.localScale = new Vector2(1f,1f);
		GameObject.Find ("cover").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		celebration ();
		Invoke ("cover_button_action", 2f);
	}

	void cover_button_action ()
	{
		GameObject.Find ("drill_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("drill_button").AddComponent<PlayButtonTween>();
	}

	void drill_button ()
	{
		iTween.Stop(GameObject.Find ("drill_button"));
		Destroy (GameObject.Find ("drill_button").GetComponent<tk2dButton> ());
		GameObject.Find ("drill_button").transform.localScale = new Vector2(1f,1f);

		iTween.MoveTo(GameObject.Find("lazer"), iTween.Hash("path", iTweenPath.GetPath("path1"), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		sound ();

		Invoke ("drill_button_action", 1f);
	}

	void drill_button_action ()
	{
		GameObject.Find ("lazer").AddComponent<Drag>();
		GameObject.Find ("lazer").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("collider1").GetComponent<BoxCollider2D> ().enabled = true;
		GameManager.Instance.collider1 = true;
	}

	public void collider1 ()
	{
		GameManager.Instance.collider1 = false;
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		Destroy (GameObject.Find ("lazer").GetComponent<Drag> ());
		GameObject.Find ("lazer").transform.localPosition = new Vector2 (-0.3697912f, 2.140374f);
		// Started by name, so renaming collider1_action breaks this string.
		StartCoroutine ("collider1_action");
	}

	IEnumerator collider1_action ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (3f);
		GameObject.Find ("lazer_particles").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Stop();

		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("x", 2.604038f, "y", 1.308263f, "time", 2f, "easetype", iTween.EaseType.easeOutBack));
		celebration ();
		yield return new WaitForSeconds (2f);
		iTween.Resume (GameObject.Find ("lazer"));
		GameObject.Find ("lazer").AddComponent<Drag> ();
		GameObject.Find ("collider2").GetComponent<BoxCollider2D> ().enabled = true;
		GameManager.Instance.collider2 = true;
	}

	public void collider2 ()
	{
		GameManager.Instance.collider2 = false;
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		Destroy (GameObject.Find ("lazer").GetComponent<Drag> ());
		// Each spot snaps the laser to its own fixed local position, so the effects line up with
		// that spot wherever the laser was dropped.
		GameObject.Find ("lazer").transform.localPosition = new Vector2 (-0.2214389f, 0.776429f);
		StartCoroutine ("collider2_action");
	}

	IEnumerator collider2_action ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (3f);
		GameObject.Find ("lazer_particles").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Stop();

		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("x", 2.604038f, "y", 1.308263f, "time", 2f, "easetype", iTween.EaseType.easeOutBack));
		sound ();
		celebration ();
		yield return new WaitForSeconds (2f);
		iTween.Resume (GameObject.Find ("lazer"));
		GameObject.Find ("lazer").AddComponent<Drag> ();
		GameObject.Find ("collider3").GetComponent<BoxCollider2D> ().enabled = true;
		GameManager.Instance.collider3 = true;
	}

	public void collider3 ()
	{
		GameManager.Instance.collider3 = false;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		Destroy (GameObject.Find ("lazer").GetComponent<Drag> ());
		GameObject.Find ("lazer").transform.localPosition = new Vector2 (1.944503f, 2.17094f);
		StartCoroutine ("collider3_action");
	}

	IEnumerator collider3_action ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (3f);
		GameObject.Find ("lazer_particles").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Stop();

		iTween.MoveTo (GameObject.Find ("lazer"), iTween.Hash ("x", 2.604038f, "y", 1.308263f, "time", 2f, "easetype", iTween.EaseType.easeOutBack));
		celebration ();
		yield return new WaitForSeconds (2f);
		iTween.Resume (GameObject.Find ("lazer"));
		GameObject.Find ("lazer").AddComponent<Drag> ();
		GameObject.Find ("collider4").GetComponent<BoxCollider2D> ().enabled = true;
		GameManager.Instance.collider4 = true;
	}

	public void collider4 ()
	{
		GameManager.Instance.collider4 = false;
		GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		Destroy (GameObject.Find ("lazer").GetComponent<Drag> ());

		GameObject.Find ("lazer").transform.localPosition = new Vector2 (1.76f, 0.79f);
		StartCoroutine ("collider4_action");
	}

	IEnumerator collider4_action ()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (3f);
		GameObject.Find ("lazer_particles").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("lazer_sound").GetComponent<AudioSource>().Stop();

		iTween.MoveTo(GameObject.Find("lazer"), iTween.Hash("path", iTweenPath.GetPath("path2"), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		celebration ();
		sound ();
		yield return new WaitForSeconds (2f);

		GameObject.Find ("eyes_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("eyes_button").AddComponent<PlayButtonTween>();
	}

	void eyes_button ()
	{
		iTween.Stop(GameObject.Find ("eyes_button"));
		Destroy (GameObject.Find ("eyes_button").GetComponent<tk2dButton> ());
		GameObject.Find ("eyes_button").transform.localScale = new Vector2(1f,1f);

		eyes.SetActive (true);
		celebration ();
		Invoke ("eyes_button_action", 2f);
	}

	void eyes_button_action ()
	{
		GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	/// <summary>
	/// Plays the shared success effects: the same audio cue and three particle systems follow each
	/// completed step.
	/// </summary>
	void celebration ()
	{
		GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskparticles2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("taskparticles3").GetComponent<ParticleSystem> ().Play ();
	}

	void sound ()
	{
		GameObject.Find ("tuning").GetComponent<AudioSource> ().Play ();
	}

	void home_button ()
	{
		Application.LoadLevel (0);
	}

	void rateus_button ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + "com.example.robot.factory");
	}

	void next_button ()
	{
		count = count + 1;
		if (count == 1) {
			GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

			// The finished first-phase buttons are destroyed. Only ball_button is enabled, while
			// cover, drill and eyes are just made visible and stay disabled until their turn.
			Destroy (GameObject.Find ("fan_button"));
			Destroy (GameObject.Find ("chip_button"));
			Destroy (GameObject.Find ("rod_button"));
			Destroy (GameObject.Find ("stand_button"));

			GameObject.Find ("ball_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("ball_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("cover_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("drill_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("eyes_button").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		}
		if (count == 2) {
			count = 0;
			// Scene indices follow the order in the build settings.
			Application.LoadLevel (9);
		}
	}

	void back_button ()
	{
		Application.LoadLevel (7);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
