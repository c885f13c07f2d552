/*
 * Runs one Word Fix or Word Plug round. Start picks a group, chosen at random in random mode or
 * given by Game.nowNO otherwise, sets up the board and starts the countdown. In BoardTest, Update
 * counts down and shows the solution at zero, as the skip button does. okClick checks the answer
 * in BoardTest and leaves the scene in any other stage.
 */
using UnityEngine;

public class FixManager : MonoBehaviour {
    public enum Stage {
        BoardTest,
        Solution,
        Result
    }

    public static FixManager Instance;

    public SoundManager sound;

    public TopController topController;
    public BoardController boardController;
    public FixSkipBtn skipBtn;
    public FixSolutionController solutionController;
    public FixResultController resultController;
    public WrongController wrongController;

    public float timeLimit = 60.0f;

    public Stage nowStage = Stage.BoardTest;

    Group group;
    int no;
    float timeLeft;

    /// <summary>
    /// Truncates, so 0.9 seconds left shows and scores as 0.
    /// </summary>
    int SecondsLeft {
        get {
            return (int)timeLeft;
        }
    }

    void Awake() {
        Instance = this;
    }

    void Start() {
        Game game = Game.Instance;

        if (game.isRandomMode) {
            // Integer Random.Range excludes its upper bound, so a non-empty list yields a valid
            // index.
            no = Random.Range(0, getNumber());
        }
        else {
            no = game.nowNO;
        }
        group = getGroup(no);

        topController.setGroupToGame(group);
        boardController.setBoard(group);

        // Skipping shows the solution at once and ends the countdown without a score.
        skipBtn.OnClick = showSolution;

        nowStage = Stage.BoardTest;
        timeLeft = timeLimit;
        skipBtn.setTime(SecondsLeft);
    }

    void Update() {
        if (nowStage != Stage.BoardTest)
            return;

        timeLeft -= Time.deltaTime;
        // Clamping to exactly 0 lets the equality test below fire; showSolution then leaves
        // BoardTest, so later frames return early.
        if (timeLeft < 0.0f) {
            timeLeft = 0.0f;
        }
        skipBtn.setTime(SecondsLeft);

        if (timeLeft == 0.0f) {
            showSolution();
        }
    }

    public void okClick() {
        if (nowStage == Stage.BoardTest) {
            checkAnswer();
        }
        else {
            leave();
        }
    }

    void checkAnswer() {
        // The left slot, the typed letters and the right slot are joined and lowercased, then
        // compared with each key lowercased.
        string answer = (boardController.LeftSlot.Text + AnswerArea.Instance.Text + boardController.RightSlot.Text).ToLower();

        for (int i = 0; i < group.key.Count; i++) {
            if (group.key[i].ToLower() == answer) {
                showResult();
                return;
            }
        }

        sound.MakeWrongSound();
        wrongController.play();
    }

    void showResult() {
        Game game = Game.Instance;

        sound.MakeCorrectSound();

        int score = getScore(game.nowLevel);
        // Each whole second left is one point; for example, an intermediate word solved with 42.7
        // seconds left scores 200 + 42.
        int extra = SecondsLeft;
        int best = SaveMemory.Instance.getBestScore(game.nowGame, game.nowCategory, game.nowLevel);
        // The best is stored as base plus extra, so the comparison uses the same total.
        bool isHigh = score + extra > best;
        if (isHigh) {
            SaveMemory.Instance.saveBestScore(game.nowGame, game.nowCategory, game.nowLevel, score + extra);
        }

        resultController.setScore(score);
        resultController.setExtraScore(extra);
        resultController.setHighScore(isHigh);
        resultController.play();

        SaveMemory.Instance.setFinish(game.nowGame, game.nowCategory, game.nowLevel, no);
        if (!game.isRandomMode) {
            // In chosen mode, the played flag is set only when the returned index lies inside the
            // played list.
            int index = WordSelectionRandom.GetIndexByQuestion(no);
            if (index < WordSelectionRandom.played.Count) {
                WordSelectionRandom.played[index] = true;
            }
        }

        // Leaving BoardTest stops the countdown and turns the OK button into a way out.
        nowStage = Stage.Result;
    }

    void showSolution() {
        // Only the first key is shown, even when several keys are accepted.
        solutionController.setSolution(group.key[0]);
        solutionController.play();

        nowStage = Stage.Solution;
    }

    void leave() {
        if (Game.Instance.isRandomMode) {
            // ChangeScene is handed the loader; random rounds go back to level choice and chosen
            // ones to word selection.
            SceneTransition.instance.ChangeScene(goLevel);
        }
        else {
            SceneTransition.instance.ChangeScene(goWordSelection);
        }
    }

    void goLevel() {
        Application.LoadLevel("Level");
    }

    void goWordSelection() {
        Application.LoadLevel("WordSelection");
    }

    int getScore(Level.Type level) {
        switch (level) {
            case Level.Type.intermediate:
                return 200;
            case Level.Type.expert:
                return 300;
            default:
                return 100;
        }
    }

    int getNumber() {
        Game game = Game.Instance;
        // Plug reads DictPlug's entries, every other game DictFix's.
        if (game.nowGame == Game.Type.Plug) {
            return DictPlug.Instance.getNumber(game.nowCategory, game.nowLevel);
        }
        return DictFix.Instance.getNumber(game.nowCategory, game.nowLevel);
    }

    Group getGroup(int index) {
        Game game = Game.Instance;
        if (game.nowGame == Game.Type.Plug) {
            return DictPlug.Instance.getGroup(game.nowCategory, game.nowLevel, index);
        }
        return DictFix.Instance.getGroup(game.nowCategory, game.nowLevel, index);
    }
}
