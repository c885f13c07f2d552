/*
 * Builds and runs the ring of boxes around the wheel. On Start it clones PrototypeBox once per
 * BoxPath point and warps clone i onto point i, so that clone's state becomes i + 1 modulo the
 * count. Text and light calls pick a box by that state: state 2 gets the next question and state 3
 * is the drop box. A light call locks further light calls, waits, then rolls every box and the
 * wheel together for time_roll seconds. It unlocks 0.4 seconds after the roll starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// 여러 Box와 1개의 Wheel을 Control하기 위한 Controller.
// 전체적인 테두리는 여기서 짜고, 나머지는 각 Box Controller에게 넘긴다.
public class BoxSystemControl : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// State 2 is the box resting at point 1.
    /// </summary>
    private const int		state_next_box = 2;
    /// <summary>
    /// State 3 is the box resting at point 2. With fewer than 4 points no box ever has this state,
    /// so the light and start-text calls do nothing.
    /// </summary>
    private const int		state_drop_box = 3;

    public GameObject		PrototypeBox;
    public GameObject		Wheel;
    public float			time_roll = 1.8f;
    public SoundManager     sound;

    private bool			isInitialized;
    public List<BoxControl> box = new List<BoxControl>();
    #endregion



    #region Unity Functions
    void Start()
    {
        GenerateBoxAndSetPosition();
    }
    #endregion

    #region Public Functions
    public int MaxBox { 
        get {
            if (BoxPath.Instance == null) {
                return 0;
            } else {
                return BoxPath.Instance.point.Count;
            }
        } 
    }



    /// <summary>
    /// Starts every box's tween to its next point and the wheel's roll with the same duration.
    /// </summary>
    public void RollWheel()
    {
        for (int i = 0; i < box.Count; ++i)
        {
            box[i].Move(time_roll);
        }

        Wheel.GetComponent<WheelControl>().Roll(time_roll);
    }

    public void SetRollTime(float time_roll) {
        this.time_roll = time_roll;
    }

    public void SetTextOnStartGame(string question) {
        BoxControl box = getBoxForDrop();
        if (box == null) {
            return;
        }

        box.SetText(question);
    }

    public void SetText(string question) {
        BoxControl box = getBoxNext();
        if (box == null) {
            return;
        }

        box.SetText(question);
    }

    /// <summary>
    /// False from a light call until 0.4 seconds after the roll it triggers; light calls made in
    /// that time are ignored.
    /// </summary>
    private bool isReadyForShowLight = true;
    private float timeForNextAnimation = 0.4f;

    public bool IsReadyForShowLight() {
        return isReadyForShowLight;
    }

    /// <summary>
    /// Drops the box, shakes the camera and plays the wrong sound, then rolls after 0.8 seconds.
    /// The lock is set at 0 and cleared at 1.2, while the 1.8 second default roll is still running.
    /// Without a drop box it returns before locking.
    /// </summary>
    public void ShowLightRed() {
        BoxControl box = getBoxForDrop();
        if (box == null) {
            return;
        }

        if (isReadyForShowLight == false) return;


        LockAnimation();

        box.ReleaseBox();
        EarthQuake();
        sound.MakeWrongSound();

        RollAndCallBackFinishAnimation(0.8f);
    }

    /// <summary>
    /// Green light and camera sound, then a roll after 0.1 seconds; the lock clears at 0.5.
    /// </summary>
    public void ShowLightGreen() {
        BoxControl box = getBoxForDrop();

        if (box == null) {
            return;
        }

        if (isReadyForShowLight == false) return;


        LockAnimation();

        box.ShowGreenLight();
        sound.MakeCameraSound();

        RollAndCallBackFinishAnimation(0.1f);
    }


    /// <summary>
    /// Assumes the box list starts empty, since clone i is read back as box[i]. With 5 points, box
    /// 0 starts at point 0 with state 1 and box 4 starts at point 4 with state 0. The prototype is
    /// deactivated only after all clones exist.
    /// </summary>
    public void GenerateBoxAndSetPosition() {
        if (isInitialized) {
            return;
        }

        for (int i = 0; i < MaxBox; ++i) {
            GameObject clone = Instantiate(PrototypeBox) as GameObject;
            clone.transform.parent = gameObject.transform;

            box.Add(clone.GetComponent<BoxControl>());
            box[i].state = i;
            box[i].WarpToState(box[i].state);
        }
        PrototypeBox.SetActive(false);
    }
    #endregion

    #region Private Functions
    BoxControl getBoxNext() {
        for (int i = 0; i < box.Count; ++i) {
            if (box[i].state == state_next_box) {
                return box[i];
            }
        }
        return null;
    }

    BoxControl getBoxForDrop() {
        for (int i = 0; i < box.Count; ++i) {
            if (box[i].state == state_drop_box) {
                return box[i];
            }
        }
        return null;
    }

    void RollAndCallBackFinishAnimation(float delay_time) {
        StartCoroutine(_RollAndCallBackFinishAnimation(delay_time));
    }

    /// <summary>
    /// Waits delay_time, rolls, then starts a separate unlock timer, so the lock lasts delay_time
    /// plus 0.4 seconds.
    /// </summary>
    IEnumerator _RollAndCallBackFinishAnimation(float delay_time) {
        yield return new WaitForSeconds(delay_time);
        RollWheel();
        ReleaseAnimation();
    }

    void ReleaseAnimation() {
        StartCoroutine(_ReleaseAnimation());
    }

    void LockAnimation() {
        isReadyForShowLight = false;
    }

    IEnumerator _ReleaseAnimation() {
        yield return new WaitForSeconds(timeForNextAnimation);
        isReadyForShowLight = true;
    }

    /// <summary>
    /// Shakes the tk2dCamera object by up to 1.5 units in x and y for 0.5 seconds.
    /// </summary>
    void EarthQuake() {
        iTween.ShakePosition(tk2dCamera.Instance.gameObject, new Vector3(1.5f, 1.5f, 0), 0.5f);
    }

    #endregion

    #region UnitTest
    void UnitTest() {
        time += Time.deltaTime;
        if (time > 3.0f) {
            RollWheel();
            time = 0;
        }
    }

    private float time;
    private int num;
    /// <summary>
    /// Every 3 seconds: the first time it writes START on the drop box, then it alternates red and
    /// green and puts a numbered label on the next box.
    /// </summary>
    void UnitTest2() {
        time += Time.deltaTime;
        if (time > 3.0f) {
            if(num == 0) {
                SetTextOnStartGame("START");
            }

            if (num % 2 == 0) {
                ShowLightRed();
            } else {
                ShowLightGreen();
            }
            SetText("Naruto"+num.ToString());
            time = 0;
            ++num;
        }
    }
    #endregion
}
