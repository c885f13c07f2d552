/*
 * Opens or resets a box's left and right hand sprites through their tk2dSpriteAnimator components.
 * A missing hand object or animator is skipped without error.
 */
using UnityEngine;

public class BoxHandControl : MonoBehaviour {
    public GameObject		Left;
    public GameObject		Right;

    private float		time;
    private int			num;

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Plays each hand's default clip.
    /// </summary>
    public void ReleaseBox() {
        ReleaseHand(Left);
        ReleaseHand(Right);
    }

    /// <summary>
    /// Puts each hand back on frame 0 without playing.
    /// </summary>
    public void Undo() {
        UndoHand(Left);
        UndoHand(Right);
    }

    #region Private Functions
    void ReleaseHand(GameObject go) {
        if (go != null) {
            tk2dSpriteAnimator anime = go.GetComponent<tk2dSpriteAnimator>();
            if (anime != null) {
                anime.Play();
            }
        }
    }

    void UndoHand(GameObject go) {
        if (go != null) {
            tk2dSpriteAnimator anime = go.GetComponent<tk2dSpriteAnimator>();
            if (anime != null) {
                anime.SetFrame(0);
            }
        }
    }
    #endregion

    #region Unit Test
    /// <summary>
    /// Alternates release and reset every 2 seconds.
    /// </summary>
    void UnitTest() {
        time += Time.deltaTime;
        if (time >= 2.0) {
            if (num % 2 == 0) {
                ReleaseBox();
            } else {
                Undo();
            }
            ++num;
            time = 0;
        }
    }
    #endregion
}
