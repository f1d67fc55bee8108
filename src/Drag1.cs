/*
 * Runs a drag-to-connect wire puzzle for three wire ends. Pressing an end that is still
 * unconnected turns on its spark, sound and hand sprites and sets its "armed" flag on GameManager.
 * While the end is dragged it follows the pointer; if the pointer enters the paired target while
 * the end is armed, the wire is marked done and WireScene.complete is called. Releasing snaps the
 * object back to where the press began and hides every spark and hand sprite. Each mouse handler
 * raises its matching event as its last step.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity adds a BoxCollider2D when this component is attached, giving the OnMouse callbacks a
/// collider to hit.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag1 : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint. Nothing in this class assigns
    /// it, so that depth stays 0.
    /// </summary>
    private Vector3 screenPoint;

    /// <summary>
    /// World-space gap between the object and the pointer, taken on press so the object keeps its
    /// grip point while dragged.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Static, so one value is shared by every Drag1. Each press overwrites it and each release
    /// moves the released object to it.
    /// </summary>
    public static Vector2 setPosOnUP;

    /// <summary>
    /// Arms a wire end when the press lands inside that end's own renderer bounds and the wire is
    /// not yet done.
    /// </summary>
    private void OnMouseDown()
    {
        // Example: object at (2, 1, 0) and pointer at world (1.5, 0.5, 0) give an offset of (0.5,
        // 0.5, 0).
        this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
        Vector3 position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
        Vector3 vector = Camera.main.ScreenToWorldPoint(position);
        Drag1.setPosOnUP = base.gameObject.transform.position;
        // The bounds tests use strict inequalities, so a press exactly on an edge does not arm.
        // The done flag keeps a finished wire from being armed again.
        if (base.gameObject.transform.name == "Rect1")
        {
            if (vector.x > GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.x)
            {
                if (vector.x < GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (vector.y > GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (vector.y < GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.y && !GameManager.Instance.isBlackWireDone)
                        {
                            GameObject.Find("electric1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("wiresound").GetComponent<AudioSource>().Play();
                            GameObject.Find("bluewirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            // The drag handler reads this flag and completes a connection only
                            // while it is set.
                            GameManager.Instance.isBlackWire = true;
                        }
                    }
                }
            }
        }
        // Same pattern for the green end: spark electric2, hand greenwirehandy1, flags
        // isBlackWire1 and isBlackWireDone1.
        if (base.gameObject.transform.name == "Rect3")
        {
            if (vector.x > GameObject.Find("Rect3").GetComponent<Renderer>().bounds.min.x)
            {
                if (vector.x < GameObject.Find("Rect3").GetComponent<Renderer>().bounds.max.x)
                {
                    if (vector.y > GameObject.Find("Rect3").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (vector.y < GameObject.Find("Rect3").GetComponent<Renderer>().bounds.max.y && !GameManager.Instance.isBlackWireDone1)
                        {
                            GameObject.Find("electric2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("wiresound").GetComponent<AudioSource>().Play();
                            GameObject.Find("greenwirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameManager.Instance.isBlackWire1 = true;
                        }
                    }
                }
            }
        }
        // Same pattern for the red end: spark electric3, hand redwirehandy1, flags isBlackWire2
        // and isBlackWireDone2.
        if (base.gameObject.transform.name == "Rect5")
        {
            if (vector.x > GameObject.Find("Rect5").GetComponent<Renderer>().bounds.min.x)
            {
                if (vector.x < GameObject.Find("Rect5").GetComponent<Renderer>().bounds.max.x)
                {
                    if (vector.y > GameObject.Find("Rect5").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (vector.y < GameObject.Find("Rect5").GetComponent<Renderer>().bounds.max.y && !GameManager.Instance.isBlackWireDone2)
                        {
                            GameObject.Find("electric3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("wiresound").GetComponent<AudioSource>().Play();
                            GameObject.Find("redwirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameManager.Instance.isBlackWire2 = true;
                        }
                    }
                }
            }
        }
        // Subscribers run after this handler's own work; with no subscribers nothing is raised.
        if (ActionDownEvent != null)
        {
            this.ActionDownEvent();
        }
    }

    /// <summary>
    /// Moves the object with the pointer and checks whether the pointer has reached the target
    /// paired with this end.
    /// </summary>
    private void OnMouseDrag()
    {
        Vector3 position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
        // v is the new object position; vector is the bare pointer position used for the target
        // tests. With the earlier example, a pointer at (3, 2) puts the object at (3.5, 2.5).
        Vector3 v = Camera.main.ScreenToWorldPoint(position) + this.offset;
        Vector3 vector = Camera.main.ScreenToWorldPoint(position);
        // An object named Frame1 still receives the callbacks but is never moved.
        if (base.gameObject.transform.name != "Frame1")
        {
            base.gameObject.transform.position = v;
        }
        // Ends pair with targets as Rect1 to Rect2, Rect3 to Rect4 and Rect5 to Rect6. The test
        // uses the pointer, not the dragged object, so the pointer itself must enter the target.
        if (base.gameObject.transform.name == "Rect1")
        {
            if (vector.x > GameObject.Find("Rect2").GetComponent<Renderer>().bounds.min.x)
            {
                if (vector.x < GameObject.Find("Rect2").GetComponent<Renderer>().bounds.max.x)
                {
                    if (vector.y > GameObject.Find("Rect2").GetComponent<Renderer>().bounds.min.y)
                    {
                        // The armed flag is cleared and the done flag is set inside this branch.
                        // That way later drag frames over the target fail the test and the
                        // connection runs only once.
                        if (vector.y < GameObject.Find("Rect2").GetComponent<Renderer>().bounds.max.y && !GameManager.Instance.isBlackWireDone && GameManager.Instance.isBlackWire)
                        {
                            GameManager.Instance.isBlackWire = false;
                            // Removes the iTween component and stops its tweens on the hand sprite
                            // before hiding it and scaling it to zero.
                            UnityEngine.Object.Destroy(GameObject.Find("bluewirehandy1").GetComponent<iTween>());
                            iTween.Stop(GameObject.Find("bluewirehandy1"));
                            GameObject.Find("bluewirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("bluewirehandy1").transform.localScale = Vector3.zero;
                            UnityEngine.Object.Destroy(GameObject.Find("Rect1").GetComponent<Drag>());
                            GameObject.Find("electric1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("bluewire").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("blue1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("blue2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("wiresound").GetComponent<AudioSource>().Stop();
                            GameManager.Instance.isBlackWireDone = true;
                            // Called after each connection; WireScene.complete acts only once all
                            // three done flags are set.
                            GameObject.Find("WireScene").GetComponent<WireScene>().complete();
                        }
                    }
                }
            }
        }
        if (base.gameObject.transform.name == "Rect3")
        {
            if (vector.x > GameObject.Find("Rect4").GetComponent<Renderer>().bounds.min.x)
            {
                if (vector.x < GameObject.Find("Rect4").GetComponent<Renderer>().bounds.max.x)
                {
                    if (vector.y > GameObject.Find("Rect4").GetComponent<Renderer>().bounds.min.y)
                    {
                        // Green connection: hides the spark and the green1 and green2 sprites,
                        // shows greenwire, then marks the wire done.
                        if (vector.y < GameObject.Find("Rect4").GetComponent<Renderer>().bounds.max.y && !GameManager.Instance.isBlackWireDone1 && GameManager.Instance.isBlackWire1)
                        {
                            GameManager.Instance.isBlackWire1 = false;
                            UnityEngine.Object.Destroy(GameObject.Find("greenwirehandy1").GetComponent<iTween>());
                            iTween.Stop(GameObject.Find("greenwirehandy1"));
                            GameObject.Find("electric2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("wiresound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("green1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("green2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("greenwire").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameManager.Instance.isBlackWireDone1 = true;
                            GameObject.Find("WireScene").GetComponent<WireScene>().complete();
                        }
                    }
                }
            }
        }
        if (base.gameObject.transform.name == "Rect5")
        {
            if (vector.x > GameObject.Find("Rect6").GetComponent<Renderer>().bounds.min.x)
            {
                if (vector.x < GameObject.Find("Rect6").GetComponent<Renderer>().bounds.max.x)
                {
                    if (vector.y > GameObject.Find("Rect6").GetComponent<Renderer>().bounds.min.y)
                    {
                        // Red connection: hides the spark, the hand and the red1 and red2 sprites,
                        // shows redwire, then marks the wire done.
                        if (vector.y < GameObject.Find("Rect6").GetComponent<Renderer>().bounds.max.y && !GameManager.Instance.isBlackWireDone2 && GameManager.Instance.isBlackWire2)
                        {
                            GameManager.Instance.isBlackWire2 = false;
                            UnityEngine.Object.Destroy(GameObject.Find("Rect5").GetComponent<Drag>());
                            UnityEngine.Object.Destroy(GameObject.Find("redwirehandy1").GetComponent<iTween>());
                            iTween.Stop(GameObject.Find("redwirehandy1"));
                            GameObject.Find("wiresound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("electric3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("red1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("red2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("redwire").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("redwirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameManager.Instance.isBlackWireDone2 = true;
                            GameObject.Find("WireScene").GetComponent<WireScene>().complete();
                        }
                    }
                }
            }
        }
        if (ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
    }

    /// <summary>
    /// Runs on release, whether or not a connection was made.
    /// </summary>
    private void OnMouseUp()
    {
        Cursor.visible = true;
        // Moves the object back to the position saved on press, so a connected end also returns to
        // its start.
        base.gameObject.transform.position = Drag1.setPosOnUP;
        // All three sparks and hands are hidden, not only those for the released end.
        GameObject.Find("electric1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("electric2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("electric3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("wiresound").GetComponent<AudioSource>().Stop();
        GameObject.Find("redwirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("bluewirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("greenwirehandy1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        if (ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }

    /// <summary>
    /// Raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp respectively.
    /// </summary>
    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;
}
