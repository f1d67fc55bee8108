/*
 * Runs a delayed iTween rotation about one axis and tracks its completion through a static flag
 * shared by every SlideEffect. The coroutine clears isSlideEffectDone and waits half a second. It
 * then starts the rotation with rotateDone as its completion callback, waits the given time and
 * removes its own component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlideEffect : MonoBehaviour {

    /// <summary>
    /// Starts true, so any check made before a slide begins reads it as done.
    /// </summary>
    public static bool isSlideEffectDone = true;
    float angle;
    float time;
    float speed;
    string axis;

    public SlideEffect() {
    }

    public SlideEffect(float angle,float time,float speed,string axis) {

        this.angle = angle;
        this.time = time;
        this.axis = axis;
        this.speed = speed;

    }

    void Start () {
        

    }

    IEnumerator slideEffect(float angle,float time,float speed,string axis) {

        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
        yield return new WaitForSeconds(time);
        Destroy(gameObject.GetComponent<SlideEffect>());

    }

    public static void rotateDone() {

        isSlideEffectDone = true;

    }

    ~SlideEffect() {
        this.angle = 0; this.speed = 0;this.time = 0;this.axis = null;
    }

    void Update() {

    }
}
