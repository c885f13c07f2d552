/*
 * Keeps a player's score for a chosen category and level and pushes each change to a UI control as
 * text. SetUI must run before SetDetail or any score change, since those call into the UI.
 */
using UnityEngine;

public class ScoreDetailWordPunch : MonoBehaviour {
    public int					Score;
    private Category.Type		category;
    private Level.Type			level;

    /// <summary>
    /// Per-level tables with three entries each, indexed by the level's hash code.
    /// </summary>
    private int[]				plus_score = { 100, 200, 300 };
    private int[]				minus_score = { 30, 60, 90 };
    private float[]				time_roll = { 1.8f, 1.3f, 0.8f };

    private UIWordPunchControl	ui;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void SetUI(UIWordPunchControl _ui) {
        this.ui = _ui;
    }

    public void SetDetail(Category.Type _category, Level.Type _level) 
    {
        category = _category;
        level = _level;

        string level_name = Level.getName(level);
        string category_name = Category.getName(category);

        // Level names longer than six characters become six characters plus a period, e.g.
        // "Beginner" shows as "Beginn.".
        if (level_name.Length > 6) {
            level_name = level_name.Substring(0, 6) + ".";
        }

        ui.SetCategory(category_name);
        ui.SetLevel(level_name);
    }    

    public void PlusScore() 
    {
        SetScore(Score + plus_score[level.GetHashCode()]);
    }

    public void MinusScore()
    {
        SetScore(Score - minus_score[level.GetHashCode()]);
    }

    public void SetScore(int score) 
    {
        // Scores never go below zero: 50 minus 60 gives -10, stored and shown as 0.
        if (score < 0) {
            score = 0;
        }

        this.Score = score;
        ui.SetScore(Score.ToString());
    }

    public float GetTimeRoll(Level.Type _level) {
        return time_roll[_level.GetHashCode()];
    }
}
