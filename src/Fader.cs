/*
 * Fades the alpha of the tk2d sprites and text meshes on this object and its children. FadeTo
 * applies the start alpha at once. Update then interpolates linearly each frame and, once the time
 * is up, lands exactly on the end value. stopFade leaves the alpha wherever it is.
 */
using UnityEngine;

public class Fader : MonoBehaviour {
    float from;
    float to;
    float time;
    float elapsed;
    bool isFading;

    public void FadeTo(float from, float to, float time) {
        this.from = from;
        this.to = to;
        this.time = time;
        elapsed = 0.0f;
        isFading = true;

        setAlpha(from);
    }

    public void stopFade() {
        isFading = false;
    }

    public void setAlpha(float alpha) {
        tk2dSprite[] sprites = GetComponentsInChildren<tk2dSprite>();
        for (int i = 0; i < sprites.Length; i++) {
            Color color = sprites[i].color;
            color.a = alpha;
            sprites[i].color = color;
        }

        tk2dTextMesh[] texts = GetComponentsInChildren<tk2dTextMesh>();
        for (int i = 0; i < texts.Length; i++) {
            Color color = texts[i].color;
            color.a = alpha;
            texts[i].color = color;
            texts[i].Commit();
        }
    }

    void Update() {
        if (!isFading)
            return;

        elapsed += Time.deltaTime;
        // A time of 0 or less ends the fade on the first frame, avoiding a division by zero in the
        // lerp.
        if (elapsed >= time) {
            isFading = false;
            setAlpha(to);
        }
        else {
            setAlpha(Mathf.Lerp(from, to, elapsed / time));
        }
    }
}
