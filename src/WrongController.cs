/*
 * Shows and fades a sprite. play() restarts the animation from the beginning and starts a fade.
 * Step1 forces full alpha, Step2 starts a second fade and Step3 hides the sprite.
 */
using UnityEngine;

public class WrongController : MonoBehaviour {
    private tk2dSprite sprite;
    private Fader fader;

    void Start() {
        sprite = GetComponent<tk2dSprite>();
        fader = GetComponent<Fader>();
    }

    public void hide() {
        fader.stopFade();
        fader.setAlpha(0.0f);
        animation.Stop();
    }

    public void play() {
        animation.Stop();
        animation.Play();
        fader.FadeTo(0.0f, 1.0f, 0.167f);
    }

    void Step1_Showtext() {
        fader.stopFade();
        fader.setAlpha(1.0f);
    }

    void Step2_FadeOut() {
        fader.FadeTo(1.0f, 0.2f, 0.167f);
    }

    void Step3_Hide() {
        hide();
    }
}
