/*
 * Runs a step-by-step assembly sequence. Each public step method tweens one part to a fixed
 * position with iTween, then a coroutine waits for the tween, plays a celebration, and adds Drag
 * and ScaleBtnEffect to the part for the next step. The chain goes chip_board, chip_kit, chip,
 * five wire buttons in fixed order, pipe_small, pipe_large, pump and cover_small, and ends by
 * revealing next_button. Objects are looked up by name with GameObject.Find every time, so scene
 * object names must match these strings exactly. Rod is tweened to y 1.788472 before the pipe and
 * cover steps, and back to y 5.08 after each of them.
 */
using UnityEngine;
using System.Collections;

public class arm_scene : MonoBehaviour {

	// Use this for initialization
    public GameObject wires_in_chip_buttons;
    public GameObject full_wires;
    public GameObject main_scene;
    public GameObject wire_scene;
    /// <summary>
    /// Later-step sprites are hidden by setting alpha to 0 rather than by deactivating them, so
    /// they stay active and later GameObject.Find calls can still locate them. The tk2dButton on
    /// next_button is also disabled, so the invisible button cannot be pressed until
    /// cover_small_action enables it again.
    /// </summary>
    void Start () {
        wires_in_chip_buttons.SetActive(false);
        full_wires.SetActive(false);
        wire_scene.SetActive(false);
		GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("next_button").GetComponent<tk2dButton>().enabled= false;
        GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("indication7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("indication8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("wire1_in_chip").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("wire2_in_chip").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("wire3_in_chip").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("wire4_in_chip").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("wire5_in_chip").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("pipe_large").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("connect_wire_text").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("drag_this_text").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("cover_small").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("cover_large").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
    }
    public void chip_board()
    {
        // The 1 s tween matches the 1 s wait in chip_board_action, so the sorting change lands as
        // the board settles; easeOutBack overshoots the target slightly before coming to rest on
        // it.
        iTween.MoveTo(GameObject.Find("chip_board"), iTween.Hash("x", -1.853f, "y", -0.7912597f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack));
        StartCoroutine("chip_board_action");
    }
    /// <summary>
    /// Takes about 3 s in all. After 1 s it raises the board's sortingOrder and celebrates. After 2
    /// more seconds it makes chip_kit draggable, so the kit cannot be moved before the board is in
    /// place.
    /// </summary>
    IEnumerator chip_board_action()
   {
       yield return new WaitForSeconds(1);
       // The orders set in this class are chip_kit 13, chip_board 14 and chip 15. Within one
       // sorting layer, the chip therefore draws above the board and the board above the kit,
       // whatever their hierarchy order.
       GameObject.Find("chip_board").GetComponent<Renderer>().sortingOrder = 14;
       celebrations();
       yield return new WaitForSeconds(2);
       GameObject.Find("chip_kit").AddComponent<ScaleBtnEffect>();
       GameObject.Find("chip_kit").AddComponent<Drag>();
   }
    public void chip_kit()
    {
        iTween.MoveTo(GameObject.Find("chip_kit"), iTween.Hash("x", -1.440789f, "y", -0.8094341f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack));
        // The rotation and the move both take 1 s with the same easing, so the kit arrives already
        // turned to its final angle.
        iTween.RotateTo(GameObject.Find("chip_kit"), iTween.Hash("z", -90.21329f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack));
        StartCoroutine("chip_kit_action");
    }
    IEnumerator chip_kit_action()
   {
       yield return new WaitForSeconds(1);
       GameObject.Find("chip_kit").GetComponent<Renderer>().sortingOrder = 13;
       celebrations();
       yield return new WaitForSeconds(2);
       GameObject.Find("chip").AddComponent<ScaleBtnEffect>();
       GameObject.Find("chip").AddComponent<Drag>();
   }
    public void chip()
    {
        iTween.MoveTo(GameObject.Find("chip"), iTween.Hash("x", -1.8717f, "y", -0.7815119f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack));
        StartCoroutine("chip_action");
    }
     IEnumerator chip_action()
    {
        yield return new WaitForSeconds(1);
        GameObject.Find("chip").GetComponent<Renderer>().sortingOrder = 15;
        celebrations();
        yield return new WaitForSeconds(2);
        // The group is activated before the Find calls below, so that any buttons placed under it
        // are visible to GameObject.Find.
        wires_in_chip_buttons.SetActive(true);
        GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("wire1_in_chip_button").AddComponent<ScaleBtnEffect>();
        // Only wire1's button is left usable. Buttons 2 to 5 are disabled here, and each is
        // enabled again by the handler of the button before it, which forces the order 1 to 5.
        GameObject.Find("wire2_in_chip_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("wire3_in_chip_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("wire4_in_chip_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("wire5_in_chip_button").GetComponent<tk2dButton>().enabled = false;
    }
    /// <summary>
    /// All five wire handlers share one pattern: remove the pressed button, hide its indication,
    /// show the matching wire sprite, then enable and highlight the next button and show the next
    /// indication. Wire n uses indication n+2; for example, wire1 moves the hint from indication3
    /// to indication4.
    /// </summary>
    void wire1_in_chip_button()
    {
        // Destroy with a delay of 0 still defers removal to the end of the current frame.
        Destroy(GameObject.Find("wire1_in_chip_button"), 0.0f);
        GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("wire1_in_chip").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("wire2_in_chip_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("wire2_in_chip_button").AddComponent<ScaleBtnEffect>();
        GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
    void wire2_in_chip_button()
    {
        Destroy(GameObject.Find("wire2_in_chip_button"), 0.0f);
        GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("wire2_in_chip").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("wire3_in_chip_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("wire3_in_chip_button").AddComponent<ScaleBtnEffect>();
        GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
    void wire3_in_chip_button()
    {
        Destroy(GameObject.Find("wire3_in_chip_button"), 0.0f);
        GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("wire3_in_chip").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("wire4_in_chip_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("wire4_in_chip_button").AddComponent<ScaleBtnEffect>();
        GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
    void wire4_in_chip_button()
    {
        Destroy(GameObject.Find("wire4_in_chip_button"), 0.0f);
        GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("wire4_in_chip").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("wire5_in_chip_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("wire5_in_chip_button").AddComponent<ScaleBtnEffect>();
        GameObject.Find("indication7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
    /// <summary>
    /// As the last wire step, this enables no further button. It plays well_done and the three
    /// particle systems directly instead of calling celebrations(), then schedules the Rod move.
    /// </summary>
    void wire5_in_chip_button()
    {
        Destroy(GameObject.Find("wire5_in_chip_button"), 0.0f);
        GameObject.Find("indication7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("wire5_in_chip").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("well_done").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticles1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("taskparticles2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("taskparticles3").GetComponent<ParticleSystem>().Play();
        // With a 2 s delay plus a 2 s tween, Rod reaches y 1.788472 about 4 s after this press.
        // iTween then calls wire5_in_chip_button_action on this object by name, so that method
        // name must stay in step with this string.
        iTween.MoveTo(GameObject.Find("Rod"), iTween.Hash("y", 1.788472f, "delay", 2.0f, "time", 2.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "wire5_in_chip_button_action", "oncompletetarget", this.gameObject));
    }
    /// <summary>
    /// Makes pipe_small draggable only after the Rod tween has finished.
    /// </summary>
    void wire5_in_chip_button_action()
    {
        GameObject.Find("pipe_small").AddComponent<Drag>();
        GameObject.Find("pipe_small").AddComponent<ScaleBtnEffect>();
    }
    public void pipe_small()
    {
        // islocal makes the target coordinates relative to the parent, unlike the chip steps,
        // which tween to world positions.
        iTween.MoveTo(GameObject.Find("pipe_small"), iTween.Hash("x", 0.03570795f, "y", -2.24036f, "time", 1.0f,"islocal", true, "easetype", iTween.EaseType.easeOutBack));
        StartCoroutine("pipe_small_action");
    }
    /// <summary>
    /// Swaps pipe_small for pipe_large by changing alpha rather than by moving one object. It then
    /// tweens Rod to y 5.08, and 1 s later, when that tween ends, makes pipe_large draggable; the
    /// whole routine takes about 3 s.
    /// </summary>
    IEnumerator pipe_small_action()
    {
        yield return new WaitForSeconds(1);
        GameObject.Find("pipe_small").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("pipe_large").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        celebrations();
        yield return new WaitForSeconds(1);
        iTween.MoveTo(GameObject.Find("Rod"), iTween.Hash("y", 5.08f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(1);
        GameObject.Find("pipe_large").AddComponent<Drag>();
        GameObject.Find("pipe_large").AddComponent<ScaleBtnEffect>();
    }
    public void pipe_large()
    {
        iTween.MoveTo(GameObject.Find("pipe_large"), iTween.Hash("x", -1.931707f, "y", -0.6726629f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
        StartCoroutine("pipe_large_action");
    }
        /// <summary>
        /// Hands over to the wire view. It shows connect_wire_text for 1 s, removes wires_in_hand
        /// and wires_in_pump, swaps in drag_this_text and makes pump draggable. Only then does it
        /// turn on full_wires and wire_scene and turn off main_scene. All Find calls run before
        /// main_scene is deactivated, which matters for any of these objects that sit under it.
        /// </summary>
        IEnumerator pipe_large_action()
    {
        yield return new WaitForSeconds(1);
        celebrations();
        yield return new WaitForSeconds(2);
        GameObject.Find("connect_wire_text").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(1);
        Destroy(GameObject.Find("wires_in_hand"));
        Destroy(GameObject.Find("wires_in_pump"));
        GameObject.Find("connect_wire_text").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("drag_this_text").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

        GameObject.Find("pump").AddComponent<Drag>();
        GameObject.Find("pump").AddComponent<ScaleBtnEffect>();
        full_wires.SetActive(true);
        main_scene.SetActive(false);
        wire_scene.SetActive(true);
    }
    public void pump()
    {
        GameObject.Find("drag_this_text").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.MoveTo(GameObject.Find("pump"), iTween.Hash("x", 2.88f, "y", -0.1666186f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
        StartCoroutine(pump_action());
    }
    /// <summary>
    /// After 0.25 s of the 1 s pump tween, pipe_large is parented to pump, so from then on it moves
    /// with the pump. The second wait brings the total to 1 s, when the tween ends.
    /// </summary>
    IEnumerator pump_action()
    {
        yield return new WaitForSeconds(0.25f);
        GameObject.Find("pipe_large").GetComponent<tk2dSprite>().transform.parent = GameObject.Find("pump").transform;
        yield return new WaitForSeconds(0.75f);
        celebrations();
        yield return new WaitForSeconds(2);
        GameObject.Find("cover_small").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        // Rod returns to y 1.788472 over 2 s, and the following 2 s wait lets it arrive before
        // cover_small becomes draggable.
        iTween.MoveTo(GameObject.Find("Rod"), iTween.Hash("y", 1.788472f, "time", 2.0f, "easetype", iTween.EaseType.easeOutBack));

        yield return new WaitForSeconds(2);
        GameObject.Find("cover_small").AddComponent<Drag>();
        GameObject.Find("cover_small").AddComponent<ScaleBtnEffect>();
    }
    public void cover_small()
    {
        iTween.MoveTo(GameObject.Find("cover_small"), iTween.Hash("x", -1.98f, "y",-2.49f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
        StartCoroutine("cover_small_action");
    }
    /// <summary>
    /// Follows the same swap pattern as pipe_small_action: the small sprite is hidden, the large
    /// one is shown and Rod goes back to y 5.08. Then next_button is made visible and clickable,
    /// which ends the sequence.
    /// </summary>
    IEnumerator cover_small_action()
    {
        yield return new WaitForSeconds(1);
        GameObject.Find("cover_small").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("cover_large").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        celebrations();
        yield return new WaitForSeconds(1);
        iTween.MoveTo(GameObject.Find("Rod"), iTween.Hash("y", 5.08f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(1);
        GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("next_button").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Shared feedback for each finished step. All four named objects must exist and be active;
    /// otherwise Find returns null and the GetComponent call throws.
    /// </summary>
    void celebrations()
    {
        GameObject.Find("great").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticles1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("taskparticles2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("taskparticles3").GetComponent<ParticleSystem>().Play();
    } void home_button()
    {
        Application.LoadLevel(0);
    } void rateus_button()
    {
        // Opens an external store listing through the platform's URL handler while this scene
        // stays loaded.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.robot.factory");
    }
     void next_button()
    {
        // Next and back load scenes by build index, so reordering the build settings changes where
        // they lead.
        Application.LoadLevel(6);
    }
    void back_button()
    {
        Application.LoadLevel(1);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
