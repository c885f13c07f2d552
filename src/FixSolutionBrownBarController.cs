/*
 * Raises ButtonUpEvent from buttonUp when a handler is set; FixSolutionController sets it.
 */
using UnityEngine;

public class FixSolutionBrownBarController : MonoBehaviour {
    public System.Action ButtonUpEvent = null;

    void buttonUp() {
        if (ButtonUpEvent != null) {
            ButtonUpEvent();
        }
    }
}
