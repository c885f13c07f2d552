/*
 * Switches the platform Animator between its Idle and platform_slide states.
 */
using UnityEngine;

public class Platform : MonoBehaviour {
    public Animator platform;

    public void stopSlide() {
        platform.Play("Idle");
    }

    public void startSlide() {
        platform.Play("platform_slide");
    }
}
