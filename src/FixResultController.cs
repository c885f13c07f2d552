/*
 * Resets and replays the score result panel. Score texts are set first; play() then hides
 * everything and starts the panel animation and fade. Step1_SlideUp starts the background
 * animation. The background's AnimationCompleted handler, wired in Start, then shows the OK button
 * through Step2_ShowButton.
 */
using UnityEngine;

public class FixResultController : MonoBehaviour {
    Fader fader;

    public GameObject ScoreBackground;
    public Fader OKBtn;

    public GameObject highScore;
    public tk2dTextMesh scoreText;

    public GameObject ExtraScore;
    public tk2dTextMesh extraText;

    bool showExtraScore;

    /// <summary>
    /// Assigning with = replaces any earlier AnimationCompleted handler on the background.
    /// </summary>
    void Start() {
        OKBtn.GetComponent<FixOKBtn>().trigger = FixManager.Stage.Result;
        fader = GetComponent<Fader>();

        ScoreBackground.GetComponent<FixScoreBackgroundController>().AnimationCompleted = Step2_ShowButton;
    }

    public void setHighScore(bool isHigh) {
        highScore.SetActive(isHigh);
    }

    public void setScore(int score) {
        scoreText.text = score.ToString();
        scoreText.Commit();
    }

    /// <summary>
    /// play() checks this flag to decide whether to animate ExtraScore.
    /// </summary>
    public void setExtraScore(int extra) {
        showExtraScore = true;
        extraText.text = extra.ToString();
        extraText.Commit();
    }

    /// <summary>
    /// Puts the button, background and panel back at fixed starting positions with zero alpha and
    /// stopped animations. play() calls this first, so each run starts from the same layout.
    /// </summary>
    public void hide() {
        // Button
        OKBtn.transform.localPosition = new Vector3(0.0f, -21.36221f, 9.339901f);
        OKBtn.gameObject.animation.Stop();

        OKBtn.stopFade();
        OKBtn.setAlpha(0.0f);

        // Background
        ScoreBackground.transform.position = transform.TransformPoint(new Vector3(-48.61f, -0.428278f, 0.8453131f));
        ScoreBackground.animation.Stop();

        fader.stopFade();
        fader.setAlpha(0.0f);

        animation.Stop();
    }

    public void play() {
        hide();

        animation.Play("result_anim");
        fader.FadeTo(0.18f, 1.0f, 0.2f);

        if (showExtraScore) {
            ExtraScore.gameObject.animation.Play();
        }
    }

    void Step1_SlideUp() {
        animation.Play("result_anim2");
        ScoreBackground.animation.Play();
    }

    void Step2_ShowButton() {
        OKBtn.gameObject.animation.Play();
        OKBtn.FadeTo(0.0f, 1.0f, 0.23f);
    }
}
