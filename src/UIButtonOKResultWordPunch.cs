/*
 * Once a callback is set, the first click plays the sprite animation, waits 1 second and calls
 * back. isClick then stays true, so later clicks are ignored.
 */
using UnityEngine;
using System.Collections;
using System;

public class UIButtonOKResultWordPunch : MonoBehaviour {
    Action  Callback;
    bool    isClick;

	public void SetCallback(Action callback) {
        this.Callback = callback;
    }

    void OnMouseDown() {
        if (isClick) {
            return;
        }

        if (Callback == null) {
            return;
        }

        isClick = true;
        ShowAnimation();
    }

    void ShowAnimation() {
        StartCoroutine(_ShowAnimation());
    }

    IEnumerator _ShowAnimation() {
        gameObject.GetComponent<tk2dSpriteAnimator>().Play();
        yield return new WaitForSeconds(1.0f);

        Callback();
    }
}
