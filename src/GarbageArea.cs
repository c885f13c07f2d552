/*
 * Exposes the last awakened instance statically and forwards box deletion to CharacterBoxFactory.
 */
using UnityEngine;

public class GarbageArea : MonoBehaviour {
    public static GarbageArea Instance;

    private void Awake() {
        Instance = this;
    }

    public void boxHit() {
    }

    public void deleteBox(CharacterBox box) {
        CharacterBoxFactory.Instance.deleteBox(box);
    }
}
