/*
 * Passes a click to FixManager.okClick only while the round is in this button's trigger stage.
 */
using UnityEngine;

public class FixOKBtn : MonoBehaviour {
    public FixManager.Stage trigger = FixManager.Stage.BoardTest;

    void OnMouseDown() {
        if (FixManager.Instance.nowStage == trigger) {
            FixManager.Instance.okClick();
        }
    }
}
