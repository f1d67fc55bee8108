/*
 * Controls the wire scene's progress: it resets state on start, unlocks a cover button once all
 * three wires are done, and reveals three covers one press at a time. After the third cover it
 * plays a success sound and particles. Two seconds later it switches back to the main scene.
 */
using UnityEngine;

public class WireScene : MonoBehaviour
{
    /// <summary>
    /// 0 until complete sets it to 1. After that, each coverButtonAction call reads it and then
    /// adds one to it.
    /// </summary>
    private int counter;

    /// <summary>
    /// The two scene roots that delay swaps: main_scene is shown and wire_scene is hidden.
    /// </summary>
    public GameObject main_scene;

    public GameObject wire_scene;

    /// <summary>
    /// Hides the cover button, its arrow and indication, and clears every wire flag so the puzzle
    /// starts fresh.
    /// </summary>
    private void Start()
    {
        GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        // Sorting order 100 draws these particles above renderers with a lower order in the same
        // sorting layer.
        GameObject.Find("toolparticles1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 100;
        GameObject.Find("coverbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("coverbtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        this.counter = 0;
        GameObject.Find("redwirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("bluewirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("greenwirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        // The flags ending in 3 are reset here, though Drag1 does not use them.
        GameManager.Instance.isBlackWire = false;
        GameManager.Instance.isBlackWire1 = false;
        GameManager.Instance.isBlackWire2 = false;
        GameManager.Instance.isBlackWire3 = false;
        GameManager.Instance.isBlackWireDone = false;
        GameManager.Instance.isBlackWireDone1 = false;
        GameManager.Instance.isBlackWireDone2 = false;
        GameManager.Instance.isBlackWireDone3 = false;
    }

    /// <summary>
    /// Called after each wire connection. It has no effect until all three done flags are true.
    /// </summary>
    public void complete()
    {
        if (GameManager.Instance.isBlackWireDone && GameManager.Instance.isBlackWireDone1 && GameManager.Instance.isBlackWireDone2)
        {
            GameObject.Find("coverbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("coverbtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            this.counter = 1;
        }
    }

    /// <summary>
    /// Attaches a LeftArrowEffect component to the object named "next".
    /// </summary>
    private void nexteffect()
    {
        GameObject.Find("next").AddComponent<LeftArrowEffect>();
    }

    /// <summary>
    /// Example: after complete, counter is 1. The first call shows cover1 and makes it 2, the
    /// second shows cover2 and makes it 3, and the third shows cover3, hides the button and leads
    /// to 4. Calls after that match no branch.
    /// </summary>
    private void coverButtonAction()
    {
        if (this.counter == 1)
        {
            GameObject.Find("cover1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (this.counter == 2)
        {
            GameObject.Find("cover2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (this.counter == 3)
        {
            GameObject.Find("cover3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("coverbtn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("coverbtn").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            this.task();
            // Invoke finds the method by its name string, so renaming delay without changing this
            // string stops the scene switch.
            base.Invoke("delay", 2f);
        }
        this.counter++;
    }

    private void task()
    {
        GameObject.Find("great").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// Runs two seconds after the third cover is shown, returning control to the main scene.
    /// </summary>
    private void delay()
    {
        main_scene.SetActive(true);
        wire_scene.SetActive(false);
    }

    private void Update()
    {
    }
}
