/*
 * Sets up the Fix board and keeps its undo history. setBoard loads a group's prefix and suffix
 * choices and start word, then clears the history. Each letter press calls saveSnapshot first,
 * which stores both slot indexes, the answer text and the box types. undo pops the newest snapshot
 * and restores it, but only during the BoardTest stage.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoardController : MonoBehaviour {
    /// <summary>
    /// Awake sets Instance, so the most recently awakened board is the one other scripts reach.
    /// </summary>
    public static BoardController Instance;

    public Slot LeftSlot;
    public Slot RightSlot;

    /// <summary>
    /// The snapshots work as a stack, with the newest entry last.
    /// </summary>
    List<Snapshot> snapshots = new List<Snapshot>();

    void Awake() {
        Instance = this;
    }

    public void setBoard(Group group) {
        LeftSlot.setChoices(group.prefix);
        RightSlot.setChoices(group.suffix);
        AnswerArea.Instance.setStartWord(group.start);

        // Clearing after the new word is set means undo can never go back to a previous group's
        // word.
        snapshots.Clear();
    }

    public void saveSnapshot() {
        Snapshot snapshot = new Snapshot();
        snapshot.prefixIndex = LeftSlot.Index;
        snapshot.suffixIndex = RightSlot.Index;
        snapshot.word = AnswerArea.Instance.Text;
        snapshot.boxType = AnswerArea.Instance.getBoxTypeList();
        snapshots.Add(snapshot);
    }

    public void undo() {
        // Undo does nothing outside BoardTest or when there is no snapshot.
        if (FixManager.Instance.nowStage != FixManager.Stage.BoardTest || snapshots.Count == 0)
            return;

        Snapshot snapshot = snapshots[snapshots.Count - 1];
        snapshots.RemoveAt(snapshots.Count - 1);

        LeftSlot.Index = snapshot.prefixIndex;
        RightSlot.Index = snapshot.suffixIndex;
        // The word is rebuilt together with its saved box types, not from the text alone.
        AnswerArea.Instance.setStartWord(snapshot.word, snapshot.boxType);
    }
}
