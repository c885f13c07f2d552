/*
 * Shows the skip countdown number and raises OnClick on press, but only while FixManager is in the
 * BoardTest stage.
 */
using UnityEngine;

public class FixSkipBtn : MonoBehaviour {
    public tk2dTextMesh SkipTimeText;
    public System.Action OnClick = null;

    public void setTime(int time) {
        SkipTimeText.text = time.ToString();
        SkipTimeText.Commit();
    }

    void OnMouseDown() {
        if (OnClick != null && FixManager.Instance.nowStage == FixManager.Stage.BoardTest) {
            OnClick();
        }
    }
}
