/*
 * Tilts the object 5 degrees about z, then tweens its z rotation linearly to -15000 degrees at
 * speed 20.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
    void Start() {
        gameObject.transform.Rotate(new Vector3(0, 0, 5));
        iTween.RotateTo(gameObject, iTween.Hash("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear));
    }

    void Update() {

    }
}
