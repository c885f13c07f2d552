/*
 * Shows the solution panel. setSolution writes the word in upper case, and play() resets
 * everything through hide() before starting the panel animation. The steps then start the black
 * background fade and the brown bar animation. The bar's ButtonUpEvent calls Step3_ButtonUp to
 * bring in the OK button.
 */
using UnityEngine;

public class FixSolutionController : MonoBehaviour {
    public Fader BlackBackground;

    public tk2dTextMesh Label;
    public FixSolutionBrownBarController BrownBar;

    public Fader OKBtn;

    void Start() {
        OKBtn.GetComponent<FixOKBtn>().trigger = FixManager.Stage.Solution;
        BrownBar.ButtonUpEvent = Step3_ButtonUp;
    }

    public void setSolution(string solution) {
        Label.text = solution.ToUpper();
        Label.Commit();
    }

    /// <summary>
    /// Restores fixed positions, unit bar scale, zero alpha and stopped animations, and moves the
    /// panel back to local x 48.11.
    /// </summary>
    public void hide() {
        // Button
        OKBtn.transform.localPosition = new Vector3(0.0f, -16.00556f, -16.54533f);
        OKBtn.gameObject.animation.Stop();

        OKBtn.stopFade();
        OKBtn.setAlpha(0.0f);
        
        // Brown Bar
        BrownBar.transform.position = transform.TransformPoint(new Vector3(0.0f, 0.3326674f, -1.555259f));
        BrownBar.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        BrownBar.animation.Stop();

        // Black Background
        BlackBackground.stopFade();
        BlackBackground.setAlpha(0.0f);

        // Self
        animation.Stop();
        transform.localPosition = new Vector3(48.11f, 0.0f, 0.0f);
    }

    public void play() {
        hide();
        animation.Play();
    }

    void Step1_FadeBackground() {
        BlackBackground.FadeTo(0.0f, 0.8f, 0.33f);
    }

    void Step2_UpAndDown() {
        BrownBar.animation.Play();
    }

    void Step3_ButtonUp() {
        OKBtn.FadeTo(0.59f, 1.0f, 0.267f);
        OKBtn.animation.Play();
    }
}
