/*
 * Plain data record of prefix and suffix indices, a word and box types.
 */
using UnityEngine;
using System.Collections.Generic;

public class Snapshot {
    public int prefixIndex;
    public int suffixIndex;
    public string word;
    public List<CharacterBox.Type> boxType;
}
