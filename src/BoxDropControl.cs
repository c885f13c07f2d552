/*
 * Plays or resets the box's legacy Animation clip Box_drop, which is looked up once and cached.
 */
using UnityEngine;

public class BoxDropControl : MonoBehaviour {
    private float		time;
    private int			num;
    private AnimationState _anime;
    private AnimationState anime {
        get {
            if (_anime == null) {
                Animation animation = gameObject.GetComponent<Animation>();
                _anime = animation["Box_drop"];
            }
            return _anime;
        }
    }


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Rewinds the clip and plays it at normal speed.
    /// </summary>
    public void DropBox() {
        anime.time = 0.0f;
        anime.speed = 1.0f;
        gameObject.animation.Play();
    }

    /// <summary>
    /// Rewinds and plays at speed 0, which holds the clip on its first frame.
    /// </summary>
    public void Undo() {
        anime.time = 0;
        anime.speed = 0;
        gameObject.animation.Play();
    }

    #region Unit Test
    /// <summary>
    /// Alternates drop and reset every 3 seconds.
    /// </summary>
    void UnitTest() {
        time += Time.deltaTime;
        if (time > 3.0f) {
            if (num % 2 == 0) {
                DropBox();
            }else {
                Undo();
            }
            ++num;
            time = 0;
        }
    }
    #endregion
}
