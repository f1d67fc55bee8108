/*
 * Reveals robot parts in a fixed order, one button press per part: chest, rings, hands, hips,
 * legs, then head. Each press handler freezes and disables its own button, shows its part and
 * celebrates. After 2 s, an Invoke enables the next button and adds PlayButtonTween to it. The
 * head step also swaps shade1 for shade2, and its follow-up reveals next_button.
 */
using UnityEngine;

public class combining_scene : MonoBehaviour {
    /// <summary>
    /// These part groups are toggled with SetActive and kept as inspector references, because
    /// GameObject.Find cannot locate them while they are inactive.
    /// </summary>
    public GameObject rings;
    public GameObject hands;
    public GameObject legs;
	// Use this for initialization
	void Start () {
        // Parts start hidden: groups are deactivated and single sprites are set to alpha 0, so
        // Find still reaches them later. Start disables every step button except chest_button, so
        // the chain begins there.
        rings.SetActive(false);
        hands.SetActive(false);
        legs.SetActive(false);
        GameObject.Find("shade2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("cheast").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("head").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("hips").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("ring_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("hand_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("hip_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("leg_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("head_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("next_button").GetComponent<tk2dButton>().enabled = false;
    }
    /// <summary>
    /// Stops any iTween running on the button and destroys its tk2dButton so it cannot be pressed
    /// again. It then resets the scale to 1 so the button does not stay at whatever size a stopped
    /// tween left it; the Vector2 converts to a Vector3 with z set to 0. The other press handlers
    /// repeat these three steps.
    /// </summary>
    void chest_button()
    {
        iTween.Stop(GameObject.Find("chest_button"));
        Destroy(GameObject.Find("chest_button").GetComponent<tk2dButton>(),0.0f);
        GameObject.Find("chest_button").transform.localScale = new Vector2(1.0f,1.0f);
        GameObject.Find("cheast").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        celebration();
        // Invoke calls the method by name after 2 s, giving the celebration time to play before
        // the next button becomes active; the string must match the method name.
        Invoke("chest_button_action",2.0f);
    }
    /// <summary>
    /// Each *_action method enables only the next button in the chain and adds PlayButtonTween to
    /// it, so at most one step button is pressable at a time.
    /// </summary>
    void chest_button_action()
    {
        GameObject.Find("ring_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("ring_button").AddComponent<PlayButtonTween>();
    }
    void ring_button()
    {
        iTween.Stop(GameObject.Find("ring_button"));
        Destroy(GameObject.Find("ring_button").GetComponent<tk2dButton>(), 0.0f);
        GameObject.Find("ring_button").transform.localScale = new Vector2(1.0f, 1.0f);
        rings.SetActive(true);
        celebration();
        Invoke("ring_button_action", 2.0f);
    }
    void ring_button_action()
    {
        GameObject.Find("hand_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("hand_button").AddComponent<PlayButtonTween>();
    }
    void hand_button()
    {
        iTween.Stop(GameObject.Find("hand_button"));
        Destroy(GameObject.Find("hand_button").GetComponent<tk2dButton>(), 0.0f);
        GameObject.Find("hand_button").transform.localScale = new Vector2(1.0f, 1.0f);
        hands.SetActive(true);
        celebration();
        Invoke("hand_button_action", 2.0f);
    }
    void hand_button_action()
    {
        GameObject.Find("hip_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("hip_button").AddComponent<PlayButtonTween>();
    }
    void hip_button()
    {
        iTween.Stop(GameObject.Find("hip_button"));
        Destroy(GameObject.Find("hip_button").GetComponent<tk2dButton>(), 0.0f);
        GameObject.Find("hip_button").transform.localScale = new Vector2(1.0f, 1.0f);
        GameObject.Find("hips").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        celebration();
        Invoke("hip_button_action", 2.0f);
    }
    void hip_button_action()
    {
        GameObject.Find("leg_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("leg_button").AddComponent<PlayButtonTween>();
    }
    void leg_button()
    {
        iTween.Stop(GameObject.Find("leg_button"));
        Destroy(GameObject.Find("leg_button").GetComponent<tk2dButton>(), 0.0f);
        GameObject.Find("leg_button").transform.localScale = new Vector2(1.0f, 1.0f);
        legs.SetActive(true);
        celebration();
        Invoke("leg_button_action", 2.0f);
    }
    void leg_button_action()
    {
        GameObject.Find("head_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("head_button").AddComponent<PlayButtonTween>();
    }
    void head_button()
    {
        iTween.Stop(GameObject.Find("head_button"));
        Destroy(GameObject.Find("head_button").GetComponent<tk2dButton>(), 0.0f);
        GameObject.Find("head_button").transform.localScale = new Vector2(1.0f, 1.0f);
        GameObject.Find("head").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        // Once the head is in place, shade1 is hidden and shade2 shown, replacing one shading
        // sprite with the other.
        GameObject.Find("shade1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("shade2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        celebration();
        Invoke("head_button_action", 2.0f);
    }
    /// <summary>
    /// End of the chain: next_button has been transparent and disabled since Start, and becomes
    /// visible and pressable here.
    /// </summary>
    void head_button_action()
    {
        GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("next_button").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Shared feedback for each step; the sound object and the three particle objects must be
    /// active, or Find returns null and the call throws.
    /// </summary>
    void celebration()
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
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.robot.factory");
    }
    void next_button()
    {
        // Next and back load scenes by build index, so their destinations depend on the build
        // settings order.
        Application.LoadLevel(11);
    }
    void back_button()
    {
        Application.LoadLevel(9);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
