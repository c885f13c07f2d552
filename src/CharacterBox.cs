/*
 * A draggable letter box on the Fix board. A press, allowed only in the BoardTest stage, saves a
 * board snapshot and then calls mousedownCB. Dragging follows the pointer and sends boxHit to the
 * area underneath. A release deletes the box over the garbage, inserts it where it was dropped
 * over the answer area, or puts it back at pickedIndex when it was dropped on neither area.
 * isDragged ties the three handlers together, so the drag and release of an ignored press do
 * nothing.
 */
using UnityEngine;

public class CharacterBox : MonoBehaviour {
    public enum Type {
        Answer
    }

    public enum Area {
        Answer
    }

    public System.Action<CharacterBox> mousedownCB;
    public int pickedIndex;
    public Area returnArea;

    char character;
    Type type;
    bool isDragged;

    /// <summary>
    /// Character keeps the original case, while the text mesh shows it in upper case ('a' shows as
    /// "A"). Commit is called after each change.
    /// </summary>
    public char Character {
        get {
            return character;
        }
        set {
            character = value;
            tk2dTextMesh label = GetComponent<tk2dTextMesh>();
            label.text = value.ToString().ToUpper();
            label.Commit();
        }
    }

    public Type getType() {
        return type;
    }

    public void setType(Type boxType) {
        type = boxType;
    }

    public void setScaleX(float x) {
        Vector3 scale = transform.localScale;
        scale.x = x;
        transform.localScale = scale;
    }

    public void tweenTo(Vector3 worldPosition) {
        iTween.MoveTo(gameObject, iTween.Hash("position", worldPosition, "time", 0.3f));
    }

    void OnMouseDown() {
        if (FixManager.Instance.nowStage != FixManager.Stage.BoardTest)
            return;

        isDragged = true;

        // The snapshot is taken before mousedownCB runs, so undo restores the board as it was
        // before this box was picked up.
        BoardController.Instance.saveSnapshot();

        if (mousedownCB != null) {
            mousedownCB(this);
        }
    }

    void OnMouseDrag() {
        if (!isDragged)
            return;

        moveToPointer();

        GameObject area = findAreaUnder();
        if (area != null) {
            area.SendMessage("boxHit", transform.position);
        }
    }

    void OnMouseUp() {
        if (!isDragged)
            return;

        isDragged = false;

        // The final position comes from the pointer before the area test, so the drop is judged
        // where the pointer was released.
        moveToPointer();

        GameObject area = findAreaUnder();
        // Garbage is tested before the answer area. Each branch calls removeNullBox before the box
        // is deleted or inserted.
        if (area != null && area.GetComponent<GarbageArea>() != null) {
            AnswerArea.Instance.removeNullBox();
            GarbageArea.Instance.deleteBox(this);
        }
        else if (area != null) {
            AnswerArea.Instance.removeNullBox();
            AnswerArea.Instance.insertBox(this);
        }
        else if (returnArea == Area.Answer) {
            AnswerArea.Instance.removeNullBox();
            AnswerArea.Instance.insertBox(this, pickedIndex);
        }
    }

    void moveToPointer() {
        // The z value is kept, so the box stays at its own depth while it follows the pointer.
        Vector3 position = tk2dCamera.Instance.camera.ScreenToWorldPoint(Input.mousePosition);
        position.z = transform.position.z;
        transform.position = position;
    }

    GameObject findAreaUnder() {
        // Only colliders under the box's centre count. The first one that is garbage or the answer
        // middle is returned, and any others, the box's own collider included, are skipped.
        Collider2D[] hits = Physics2D.OverlapPointAll(new Vector2(transform.position.x, transform.position.y));
        for (int i = 0; i < hits.Length; i++) {
            GameObject hit = hits[i].gameObject;
            if (hit.GetComponent<GarbageArea>() != null || hit.GetComponent<AnswerAreaMid>() != null) {
                return hit;
            }
        }
        return null;
    }
}
