/*
 * Swaps the button's tk2dSprite among three named sprites for hover, pressed and idle, driven by
 * Unity mouse events.
 */
using UnityEngine;
using System;

public class UIAnswerButtonInteract : MonoBehaviour {
    public string hover;
    public string down;
    public string none;

    public SoundManager sound;

    private Action callback;

    private float time;
    private int num;
    // Use this for initialization
    void Start () {
	}
	
	public void MouseHover() {
        SetSpriteByString(hover);
    }

    public void MouseDown() {
        sound.MakeNiceClickSound();
        SetSpriteByString(down);
    }

    public void MouseNone() {
        SetSpriteByString(none);
    }

    /// <summary>
    /// Looks the name up in the sprite's collection on every call.
    /// </summary>
    public void SetSpriteByString(string sp_name) {
        tk2dSprite sprite = gameObject.GetComponent<tk2dSprite>();
        int id = sprite.GetSpriteIdByName(sp_name);
        sprite.SetSprite(id);
    }

    public void SetCallBack(Action f) {
        callback = f;
    }

    /// <summary>
    /// Runs the callback before the click sound and pressed sprite. Releasing the button returns it
    /// to hover, and leaving it returns it to idle.
    /// </summary>
    void OnMouseDown() {
        if(callback != null) {
            callback();
        }
        MouseDown();
    }

    void OnMouseUp() {
        MouseHover();
    }

    void OnMouseEnter() {
        MouseHover();
    }

    void OnMouseExit() {
        MouseNone();
    }

    /// <summary>
    /// Every 3 seconds it cycles hover, pressed, idle.
    /// </summary>
    void UnitTest() {
        time += Time.deltaTime;
        if(time > 3.0f) {
            if (num % 3 == 0) {
                MouseHover();
            } else if (num % 3 == 1) {
                MouseDown();
            } else if(num % 3 == 2) {
                MouseNone();
            }
            ++num;
            time = 0;
        }
    }
}
