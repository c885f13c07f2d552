/*
 * Makes character boxes from one prefab, reached through Instance once Awake has run: each box is
 * a clone named after its character, with its character and type set before it is returned.
 */
using UnityEngine;

public class CharacterBoxFactory : MonoBehaviour {
    public static CharacterBoxFactory Instance;

    public CharacterBox BoxPrefab;

    void Awake() {
        Instance = this;
    }

    public CharacterBox createBox(char c, CharacterBox.Type type) {
        GameObject go = Instantiate(BoxPrefab.gameObject) as GameObject;
        go.name = "Box_" + c;

        CharacterBox box = go.GetComponent<CharacterBox>();
        box.Character = c;
        box.setType(type);
        return box;
    }

    public void deleteBox(CharacterBox box) {
        Destroy(box.gameObject);
    }
}
