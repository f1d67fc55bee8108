/*
 * Routes 2D trigger hits on this object to scene controllers, choosing by the loaded scene index
 * and by the other object's name or tag. In scene 7 a hit on a marker named collider1 to collider6
 * removes that marker's BoxCollider2D and calls the matching method on the
 * inner_cheast_making_scene controller. Scene 8 does the same for markers collider1 to collider4,
 * using the head_scene controller. Objects tagged robots are removed in any scene and reported to
 * the truck_scene controller.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {
    bool isGerm1Remove, isGerm2Remove, isGerm3Remove, isGerm4Remove, isGerm5Remove;

    void OnCollisionEnter2D(Collision2D other) {
       
    }

    /// <summary>
    /// Each name test runs on its own, but the names differ, so at most one marker branch fires per
    /// hit; the robots test runs after them whatever the scene.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {
        if (Application.loadedLevel == 7) {
            // Names are compared exactly, so a marker renamed in the scene no longer triggers
            // anything.
            if (other.gameObject.name == "collider1") {
                // Removing the marker's BoxCollider2D stops it from entering this trigger again,
                // so each controller method runs once per marker; Destroy takes effect at the end
                // of the frame.
                Destroy(other.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("inner_cheast_making_scene").GetComponent<inner_cheast_making_scene>().collider1();
            }
            if (other.gameObject.name == "collider2") {
                Destroy(other.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("inner_cheast_making_scene").GetComponent<inner_cheast_making_scene>().collider2();
            }
            if (other.gameObject.name == "collider3") {
                Destroy(other.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("inner_cheast_making_scene").GetComponent<inner_cheast_making_scene>().collider3();
            }
            if (other.gameObject.name == "collider4") {
                Destroy(other.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("inner_cheast_making_scene").GetComponent<inner_cheast_making_scene>().collider4();
            }
            if (other.gameObject.name == "collider5") {
                Destroy(other.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("inner_cheast_making_scene").GetComponent<inner_cheast_making_scene>().collider5();
            }
            if (other.gameObject.name == "collider6") {
                Destroy(other.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("inner_cheast_making_scene").GetComponent<inner_cheast_making_scene>().collider6();
            }
        }

        if (Application.loadedLevel == 8) {
            if (other.gameObject.name == "collider1") {
                Destroy(other.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("head_scene").GetComponent<head_scene>().collider1();
            }
            if (other.gameObject.name == "collider2") {
                Destroy(other.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("head_scene").GetComponent<head_scene>().collider2();
            }
            if (other.gameObject.name == "collider3") {
                Destroy(other.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("head_scene").GetComponent<head_scene>().collider3();
            }
            if (other.gameObject.name == "collider4") {
                Destroy(other.gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("head_scene").GetComponent<head_scene>().collider4();
            }
        }

        if (other.gameObject.transform.tag == "robots") {
            // The robot's tween is stopped and its scale reset before the deferred Destroy, so
            // nothing animates it in its last frame; the Vector2 becomes a scale with z 0.
            iTween.Stop(other.gameObject);
            other.gameObject.transform.localScale = new Vector2(1f, 1f);
            Destroy(other.gameObject);
            // The pick sound and truck_scene are both looked up by name, so they must exist in
            // every scene where a robot can reach this trigger.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            GameObject.Find("truck_scene").GetComponent<truck_scene>().robots();
        }

    }

    void Update() {
       
    }
}
