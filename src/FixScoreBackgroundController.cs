/*
 * Relays the end of the background animation to AnimationCompleted when a handler is set.
 */
using UnityEngine;

public class FixScoreBackgroundController : MonoBehaviour {
    public System.Action AnimationCompleted = null;

    void finish() {
        if (AnimationCompleted != null) {
            AnimationCompleted();
        }
    }
}
