/*
 * Clickable word slot that cycles through a list of choices plus one blank entry and shows the
 * current choice in upper case.
 */
using UnityEngine;
using System.Collections.Generic;

public class Slot : MonoBehaviour {
    int index ;
    List<string> _choices;

    public tk2dTextMesh Label;
    public GameObject HintPress;

    public string Text {
        get {
            return _choices[index];
        }
    }

    public int Index {
        set {
            // Clamps the value into range: with three entries, 5 becomes 2 and -1 becomes 0.
            index = Mathf.Clamp(value, 0, _choices.Count - 1);
            Label.text = _choices[index].ToUpper();
            Label.Commit();
            this.animation.Play();
        }

        get {
            return index;
        }
    }

    /// <summary>
    /// Copies the list and appends an empty string, so choices a and b cycle a, b, blank, a. Resets
    /// to index 0 without playing the animation.
    /// </summary>
    public void setChoices(List<string> choices) {
        index = 0;
        _choices = new List<string>(choices);
        _choices.Add(string.Empty);
        Label.text = _choices[index].ToUpper();
        Label.Commit();
    }

    /// <summary>
    /// Only in BoardTest: saves a board snapshot before the change, hides the hint, advances with
    /// wrap-around and plays the click sound.
    /// </summary>
    void OnMouseDown() {
        if (FixManager.Instance.nowStage != FixManager.Stage.BoardTest)
            return;

        BoardController.Instance.saveSnapshot();

        HintPress.SetActive(false);

        index++;

        if (index >= _choices.Count) {
            index = 0;
        }

        Label.text = _choices[index].ToUpper();
        Label.Commit();
        animation.Play();

        FixManager.Instance.sound.MakeNiceClickSound();
    }
}
