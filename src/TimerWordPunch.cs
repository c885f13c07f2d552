/*
 * Counts down from max_time each frame once StartTimer is called. It writes the time to the UI and
 * invokes the timeout callback at zero. SetUI and SetCallbackWhenTimeOut must be called before the
 * timer runs, because both are used without null checks.
 */
using UnityEngine;
using System;

public class TimerWordPunch : MonoBehaviour
{
    private float					time;
    private bool					isTimer;
    private Action					timer_out;
    private UIWordPunchControl		ui;
    private bool                    isEarthEquake;

    public float					max_time = 10.0f;

    void Start()
    {
    }

    void Update()
    {
        Timer();
    }

    public void StartTimer()
    {
        time = max_time;
        isTimer = true;
    }

    public void SetCallbackWhenTimeOut(Action callback)
    {
        timer_out = callback;
    }

    public void SetUI(UIWordPunchControl _ui) {
        this.ui = _ui;
    }

    #region Private Functions
    /// <summary>
    /// Shakes the camera only on the first call, because the flag stays set afterward.
    /// </summary>
    private void EarthEquak() 
    {
        if (isEarthEquake == false) 
        {
            iTween.ShakePosition(tk2dCamera.Instance.gameObject, new Vector3(1.5f, 1.5f, 0), 0.5f);
            isEarthEquake = true;
        }
    }

    private void Timer()
    {
        if (isTimer)
        {
            time -= Time.deltaTime;
            // At zero the timer stops, clamps to 0 and calls back before the last display, so the
            // UI ends on 00:00.
            if (time <= 0)
            {
                isTimer = false;
                time = 0;
                TimeIsUp();
            }
            DisplayTime(time);
        }
    }

    private void TimeIsUp()
    {
        timer_out();
    }

    private void DisplayTime(float t)
    {
        // The part after the colon is hundredths, so 7.256 shows as 07:25.
        int		intPart = (int)Math.Floor(t);
        int		frPart = (int)Math.Floor((t - intPart) * 100.0f);
        string	time_str = string.Format("{0:00}", intPart) + ":" + string.Format("{0:00}", frPart);

        // Above 15 seconds the default colour is used. Below that, red blends toward white by (t -
        // 5) / 10, so 10 seconds is halfway and 5 or less is full red.
        if (t > 15.0f) {
            ui.SetTimer(time_str);
        } else {
            ui.SetTimer(time_str, Color.Lerp(Color.red, Color.white, (t - 5.0f) / 10.0f));
        }
    }
    #endregion
}
