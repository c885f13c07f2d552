/*
 * Holds inspector references to a choice area, answer area, slot and animation.
 */
using UnityEngine;

public class FixTest : MonoBehaviour {
    public ChoiceArea CA;
    public AnswerArea AA;

    public Slot LeftSlot;

    public Animation ANIM;

    void OnGUI() {
    }
}
