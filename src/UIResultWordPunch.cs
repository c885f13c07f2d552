/*
 * Shows the word punch result with score and high score, and passes the OK callback to the button.
 */
using UnityEngine;

public class UIResultWordPunch : MonoBehaviour {
    public GameObject NewHighScore;
    public GameObject Score;
    public GameObject ButtonOK;
	public GameObject HighScore;
    public GameObject HighScoreDes;

	/// <summary>
	/// Activates the panel first; without an Animator it stops there with the texts unchanged. A
	/// new high score hides the old value and its description and shows the banner; otherwise it
	/// does the reverse.
	/// </summary>
	public void Show(int score, int highscore, bool isNewHighScore) {
        gameObject.SetActive(true);
        
        Animator anime = gameObject.GetComponent<Animator>();
        if (anime == null) {
            return;
        }

        SetText(Score, score.ToString());
        SetText(HighScore, highscore.ToString());

        if (isNewHighScore) {
            HighScoreDes.SetActive(false);
            HighScore.SetActive(false);
            NewHighScore.SetActive(true);
        } else {
            HighScoreDes.SetActive(true);
            HighScore.SetActive(true);
            NewHighScore.SetActive(false);
        }

        anime.Play("result_show");
    }

    public void SetCallbackBtnOK(System.Action callback) {
        ButtonOK.GetComponent<UIButtonOKResultWordPunch>().SetCallback(callback);
    }

    /// <summary>
    /// Skips objects that have no tk2dTextMesh.
    /// </summary>
    void SetText(GameObject go, string txt) {
        tk2dTextMesh text = go.GetComponent<tk2dTextMesh>();
        if (text == null) {
            return;
        }

        text.text = txt;
        text.Commit();
    }
}
