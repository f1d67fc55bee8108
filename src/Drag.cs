/*
 * Lets the player drag a sprite with the mouse, with each object's behaviour chosen by its name. A
 * press records the start position and pointer offset, pauses or stops the idle tween, plays a
 * pick sound and shows a hint sprite. Each drag frame moves the object, and once that object's
 * completion rule is met it removes its own Drag component, hides its hint and calls the matching
 * method on a scene controller. A release snaps the object back to the start position, resumes its
 * tween and hides the hint.
 */
using System;
using UnityEngine;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp reach this script only when the object has a collider,
/// which this attribute adds if it is missing.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour {
	public GameObject Rect1;
	/// <summary>
	/// These events fire after the matching mouse handler has done its own work, and each is
	/// null-checked because it may have no subscribers.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	/// <summary>
	/// Never assigned here, so its z stays 0 and every ScreenToWorldPoint call below converts the
	/// pointer at a depth of 0 from the camera.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the press point, which keeps the grab point under the
	/// pointer instead of jumping the pivot there.
	/// </summary>
	private Vector3 offset;
    /// <summary>
    /// Static, so all Drag instances share one start position; each press overwrites it, and
    /// OnMouseUp returns the released object to it.
    /// </summary>
    public static Vector2 setPosOnUP;

	void OnMouseDown() {
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        setPosOnUP = gameObject.transform.position;
        // Chip pieces pause their idle tween and reset to scale 1, with z set to 0 by the Vector2.
        // They draw at sorting order 15 so they sit above the scene while held, and show their
        // hint at full alpha.
        if (transform.name == "chip_board") {
            iTween.Pause(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            gameObject.GetComponent<Renderer>().sortingOrder = 15;
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (transform.name == "chip_kit") {
            iTween.Pause(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            gameObject.GetComponent<Renderer>().sortingOrder = 15;
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        // chip shares indication1 with chip_board.
        if (transform.name == "chip") {
            iTween.Pause(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            gameObject.GetComponent<Renderer>().sortingOrder = 15;
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (transform.name == "pipe_small") {
            iTween.Pause(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
        }
        if (transform.name == "pipe_large") {
            iTween.Pause(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
        }
        // The laser also starts its particles and sound, and lights each of indication1 to
        // indication6 whose GameManager collider flag is set; OnMouseUp hides the same set.
        if (transform.name == "lazer") {
            iTween.Pause(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            GameObject.Find("lazer_particles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("lazer_sound").GetComponent<AudioSource>().Play();
            if (GameManager.Instance.collider1)
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            if (GameManager.Instance.collider2)
                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            if (GameManager.Instance.collider3)
                GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            if (GameManager.Instance.collider4)
                GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            if (GameManager.Instance.collider5)
                GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            if (GameManager.Instance.collider6)
                GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);


        }
        if (transform.name == "pump") {
            iTween.Pause(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
        }
        if (transform.name == "cover_small") {
            iTween.Pause(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            GameObject.Find("indication8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

        }

        // Wires stop their tween rather than pause it, and OnMouseUp has no wire branch, so their
        // tween does not start again on release.
        if (transform.name == "wire1") {
            iTween.Stop(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
        }

        if (transform.name == "wire2") {
            iTween.Stop(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
        }

        if (transform.name == "right_side") {
            iTween.Pause(gameObject);
            gameObject.transform.localScale = new Vector2(1f, 1f);
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
        }

        if (ActionDownEvent != null)
            ActionDownEvent ();
	}   

	void OnMouseDrag() {
		// Built the same way as in OnMouseDown, so the same depth and offset apply.
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		// Example: pressing with the object at (2, 1) and the pointer's world point at (1.5, 1.2)
		// gives offset (0.5, -0.2); dragging the pointer to (3, 3) then places the object at (3.5,
		// 2.8).
		var curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		gameObject.transform.position = curPosition;
        // In scene 5 the chips and cover_small finish only when the object's pivot, not its whole
        // sprite, lies strictly inside rect1's renderer bounds. With bounds from (-1, -1) to (1,
        // 1), a pivot at (0.5, 0.2) finishes, but one at (1, 0) does not.
        if (Application.loadedLevel == 5) {
            if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y) {
                if (transform.name == "chip_board") {
                    // Removing the component ends dragging for this piece. Once Destroy takes
                    // effect at the end of the frame, no later drag frame or release moves it, and
                    // the controller call follows in the same frame.
                    Destroy(GameObject.Find("chip_board").GetComponent<Drag>());
                    GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("arm_scene").GetComponent<arm_scene>().chip_board();
                }
                if (transform.name == "chip_kit") {
                    Destroy(GameObject.Find("chip_kit").GetComponent<Drag>());
                    GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("arm_scene").GetComponent<arm_scene>().chip_kit();
                }
                if (transform.name == "chip") {
                    Destroy(GameObject.Find("chip").GetComponent<Drag>());
                    GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("arm_scene").GetComponent<arm_scene>().chip();
                }
                if (transform.name == "cover_small") {
                    Destroy(GameObject.Find("cover_small").GetComponent<Drag>());
                    GameObject.Find("indication8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("arm_scene").GetComponent<arm_scene>().cover_small();
                }
            }

            // pipe_small, pipe_large and pump have no bounds check in scene 5, so they finish on
            // their first drag frame wherever they are.
            if (transform.name == "pipe_small") {
                Destroy(GameObject.Find("pipe_small").GetComponent<Drag>());
                GameObject.Find("arm_scene").GetComponent<arm_scene>().pipe_small();
            }

            if (transform.name == "pipe_large") {
                Destroy(GameObject.Find("pipe_large").GetComponent<Drag>());
                GameObject.Find("arm_scene").GetComponent<arm_scene>().pipe_large();
            }

            if (transform.name == "pump") {
                Destroy(GameObject.Find("pump").GetComponent<Drag>());
                GameObject.Find("arm_scene").GetComponent<arm_scene>().pump();
            }
        }

        // These tests sit outside the scene check, so wire1, wire2 and right_side finish on their
        // first drag frame in any scene, and computer_scene or leg_scene must exist there.
        if (transform.name == "wire1") {
            Destroy(GameObject.Find("wire1").GetComponent<Drag>());
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("computer_scene").GetComponent<computer_scene>().wire1();
            
        }
        if (transform.name == "wire2") {
            Destroy(GameObject.Find("wire2").GetComponent<Drag>());
            GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("computer_scene").GetComponent<computer_scene>().wire2();

        }
        if (transform.name == "right_side") {
            Destroy(GameObject.Find("right_side").GetComponent<Drag>());
            GameObject.Find("leg_scene").GetComponent<leg_scene>().right_side();

        }
        // Fires even on the frame a piece finishes.
        if (ActionMoveEvent != null)
			ActionMoveEvent ();
        
	}

	void OnMouseUp() {
        // Makes the system cursor visible on every release.
        Cursor.visible = true;
        // Each drag that has not finished returns to where it was pressed; pieces that finished
        // have lost this component and no longer get this call.
        gameObject.transform.position = setPosOnUP;
        // Chips resume their idle tween, drop back to sorting order 4 below held pieces, play the
        // drop sound and hide their hint.
        if (transform.name == "chip_board") {
            iTween.Resume(gameObject);
            gameObject.GetComponent<Renderer>().sortingOrder = 4;
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (transform.name == "chip_kit") {
            iTween.Resume(gameObject);
            gameObject.GetComponent<Renderer>().sortingOrder = 4;
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (transform.name == "chip") {
            iTween.Resume(gameObject);
            gameObject.GetComponent<Renderer>().sortingOrder = 4;
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        // Undoes the laser's press: stops its particles and sound and hides the same hints chosen
        // by the collider flags.
        if (transform.name == "lazer") {
            iTween.Resume(gameObject);
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            GameObject.Find("lazer_particles").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("lazer_sound").GetComponent<AudioSource>().Stop();
            if (GameManager.Instance.collider1)
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            if (GameManager.Instance.collider2)
                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            if (GameManager.Instance.collider3)
                GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            if (GameManager.Instance.collider4)
                GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            if (GameManager.Instance.collider5)
                GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            if (GameManager.Instance.collider6)
                GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

        }

        if (transform.name == "cover_small") {
            iTween.Resume(gameObject);
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            GameObject.Find("indication8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }

        if (ActionUpEvent != null)
			ActionUpEvent ();

	}
}
