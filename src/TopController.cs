/*
 * Fills the top bar labels from a word group and the current game settings.
 */
using UnityEngine;

public class TopController : MonoBehaviour {
    public tk2dTextMesh meaning1Label;
    public tk2dTextMesh meaning2Label;
    public tk2dTextMesh modeLabel;
    public tk2dTextMesh typeLabel;

	/// <summary>
	/// Needs at least one meaning and one type. Spaces in meanings become a long run of spaces, and
	/// the mode line uses the same run between its words (mode, category, level). A missing second
	/// meaning clears that label. Types are upper-cased and joined with commas.
	/// </summary>
	public void setGroupToGame(Group group) {
        meaning1Label.text = group.mean[0];
        meaning1Label.text = meaning1Label.text.Replace(" ","                                             ");
        
        meaning1Label.Commit();

        if (group.mean.Count > 1) {
            meaning2Label.text = group.mean[1];
            meaning2Label.text = meaning2Label.text.Replace(" ", "                                             ");
        }
        else {
            meaning2Label.text = string.Empty;
        }
        
        meaning2Label.Commit();

        if (Game.Instance.nowGame == Game.Type.Fix) {
            modeLabel.text = "WORD                                             FIX";
        }
        else {
            modeLabel.text = "WORD                                             PLUG";
        }

        modeLabel.text += "                                             /                                             " + Game.Instance.nowCategory.ToString().ToUpper() + "                                             /                                             " + Game.Instance.nowLevel.ToString().ToUpper();
        modeLabel.Commit();

        typeLabel.text = group.type[0].ToUpper();
        for (int i = 1; i < group.type.Count; i++) {
            typeLabel.text += ',' + group.type[i].ToUpper();
        }
        typeLabel.Commit();
    }
}
