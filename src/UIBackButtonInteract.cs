/*
 * On each press runs the callback, if set, then plays the camera sound.
 */
using UnityEngine;
using System;

public class UIBackButtonInteract : MonoBehaviour {
    public SoundManager sound;

    private Action		Callback;

    public void SetCallback(Action f) {
        this.Callback = f;
    }

    void OnMouseDown() {
        if (Callback != null) {
            Callback();
        }
        sound.MakeCameraSound();
    }
}
