/*
 * Switches the sign's tk2dSpriteAnimator between the light_green and light_red clips, looked up by
 * name in its library, or back to frame 0.
 */
using UnityEngine;

public class BoxSignControl : MonoBehaviour {

    private tk2dSpriteAnimator		_anime;
    public tk2dSpriteAnimator		anime { 
        get {
            if (_anime == null) {
                _anime = gameObject.GetComponent<tk2dSpriteAnimator>();
            }
            return _anime;
        }
    }

    private float					time;
    private int						num;

    void Start()
    {
    }

    void Update()
    {
    }

    public void GreenLight() {
        anime.Play(anime.Library.GetClipByName("light_green"));
    }
    public void RedLight() {
        anime.Play(anime.Library.GetClipByName("light_red"));
    }

    /// <summary>
    /// Stops any clip and shows its first frame.
    /// </summary>
    public void Undo() {
        anime.Stop();
        anime.SetFrame(0);
    }

    #region UnitTest
    /// <summary>
    /// Every 2 seconds it cycles green, reset, red, reset.
    /// </summary>
    void UniTest() {
        time += Time.deltaTime;
        if (time >= 2.0) {

            if (num % 2 == 1) {
                Undo();
            } else if(num % 4 == 0) {
                GreenLight();
            } else if(num % 4 == 2) {
                RedLight();
            }
            time = 0;
            ++num;
        }
    }
    #endregion
}
