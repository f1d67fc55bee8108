/*
 * Loops an iTween ping-pong that shifts the object 0.2 units right and back, half a second each
 * way, with z set to 0.
 */
using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {
    void Start() {
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x + 0.2f, gameObject.transform.position.y, 0), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
    }
	void Update () {
		
	}
}
