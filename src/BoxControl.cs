/*
 * Moves one box along the shared BoxPath points and drives its hand, sign and drop parts. The
 * state field holds the index of the point the box goes to next. WarpToState places the box on a
 * point at once, and each Move tweens it there with iTween, then advances state modulo the point
 * count. Each point's z is pushed back by a per-index offset so the boxes layer by position.
 */
using UnityEngine;
using System;
using System.Collections;

public class BoxControl : MonoBehaviour
{
    public float			time_roll = 1.0f;
    public GameObject		Hand;
    public GameObject		Sign;
    public GameObject		Box;
    public GameObject		Text;
    public int				state;
    public Vector3			move_out = new Vector3();

    /// <summary>
    /// Number of path points, or 0 when there is no BoxPath. Move and WarpToState wrap state modulo
    /// this value.
    /// </summary>
    private int MaxState {
        get {
            if (BoxPath.Instance == null) {
                return 0;
            } else {
                return BoxPath.Instance.point.Count;
            }
        }
    }
    private float	deepBoxOffset = -0.01f;
    private float	_boxPosZ;
    /// <summary>
    /// Caches the box's own z on first read. Zero doubles as the unread marker, so a z of exactly 0
    /// is read again on every call.
    /// </summary>
    private float	boxPosZ {
        get {
            if (_boxPosZ == 0) {
                _boxPosZ = gameObject.transform.position.z;
            }
            return _boxPosZ;
        }
    }

    private Action		moveFinish;
    private float		time;
    private int			num;

    void Start()
    {
    }

    // Use for rolling.
    public void Move()
    {
        // Starting a lap at point 0 first resets the hand, sign and drop animation. With 4 points
        // after WarpToState(3), state is 0, so Undo runs, the box tweens to point 0 over time_roll
        // seconds, and state becomes 1.
        if (state == 0) { Undo(); }
        Hashtable ht = new Hashtable();
        ht.Add("position", getPointFromBoxPath(state));
        ht.Add("onComplete", "MoveFinish");
        ht.Add("onCompleteTarget", gameObject);
        ht.Add("time", time_roll);
        iTween.MoveTo(gameObject, ht);
        state = (state + 1) % MaxState;
    }

    /// <summary>
    /// Same as Move(), but the duration is passed in; the parameter shadows the time_roll field.
    /// </summary>
    public void Move(float time_roll) {
        if (state == 0) { Undo(); }
        Hashtable ht = new Hashtable();
        ht.Add("position", getPointFromBoxPath(state));
        ht.Add("onComplete", "MoveFinish");
        ht.Add("onCompleteTarget", gameObject);
        ht.Add("time", time_roll);
        iTween.MoveTo(gameObject, ht);
        state = (state + 1) % MaxState;
    }

    /// <summary>
    /// Jumps straight to the point, then points state at the following one so the next Move
    /// continues from there; WarpToState(1) leaves state at 2.
    /// </summary>
    public void WarpToState(int state_destination) {
        state = state_destination;
        gameObject.transform.position = getPointFromBoxPath(state);
        state = (state + 1) % MaxState;
    }

    public void SetCallbackMoveFinish(Action callback) {
        moveFinish = callback;
    }

    void MoveFinish() {
    }


    #region Drop Control
    /// <summary>
    /// Opens both hands, shows the red light and plays the box drop animation.
    /// </summary>
    public void ReleaseBox() {
        Hand.GetComponent<BoxHandControl>().ReleaseBox();
        Sign.GetComponent<BoxSignControl>().RedLight();
        Box.GetComponent<BoxDropControl>().DropBox();
    }

    public void ShowGreenLight() {
        Sign.GetComponent<BoxSignControl>().GreenLight();
    }

    /// <summary>
    /// Returns the hand, sign and drop animation to their first frame.
    /// </summary>
    public void Undo() {
        Hand.GetComponent<BoxHandControl>().Undo();
        Sign.GetComponent<BoxSignControl>().Undo();
        Box.GetComponent<BoxDropControl>().Undo();
    }
    #endregion

    #region Text Control
    /// <summary>
    /// Base scale is 2.1 by 2.6. Strings over 11 characters shrink by length/10, so 15 characters
    /// give 1.5 and a scale of 1.4 by about 1.73.
    /// </summary>
    public void SetText(string txt) {
        tk2dTextMesh text = Text.GetComponent<tk2dTextMesh>();
        if (text != null) {
            text.text = txt;
            text.scale = new Vector3(2.1f, 2.6f);
            if (txt.Length > 11) {
                float scale = txt.Length / 10.0f;
                text.scale = new Vector3(2.1f / scale, 2.6f / scale);
            }
            text.Commit();
        }
    }
    #endregion

    #region Private Fucntions
    /// <summary>
    /// An index outside the path falls back to point 0. The z is the cached z plus index times
    /// -0.01, so point 3 sits 0.03 below it.
    /// </summary>
    Vector3 getPointFromBoxPath(int index) {
        if (index < 0 || index >= MaxState) {
            index = 0;
        }

        Vector3 position = BoxPath.Instance.point[index].transform.position;
        position.z = boxPosZ + index * deepBoxOffset;
        return position;
    }
    #endregion

    #region Unit Test
    void UnitTest() {
        time += Time.deltaTime;
        if (time > 3.0f) {
            time = 0;
            Move();
        }
    }

    /// <summary>
    /// Every 3 seconds it cycles Undo, ReleaseBox, Undo, ShowGreenLight and labels the box with the
    /// count.
    /// </summary>
    void UnitTest2() {
        time += Time.deltaTime;
        if (time > 3.0f) {
            if (num % 2 == 0) {
                Undo();
            } else if (num % 4 == 1) {
                ReleaseBox();
            } else {
                ShowGreenLight();
            }
            SetText("OK::" + num.ToString());
            ++num;
            time = 0;
        }
    }
    #endregion
}
