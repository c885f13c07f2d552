/*
 * Tests the Word Fix and Word Plug rounds of the "Fix" scene end to end. Open starts a new save,
 * sets Game.Instance's game, category, level, word number and random flag, shuffles the words,
 * then opens the scene, and each test drives it with text commands through Program.Command. The
 * static properties read the board's slots, the answer area's text and FixManager's stage afresh
 * on every access, so they always reflect the board that is current after the last command.
 * Assertions check the stage, the result and solution screens, the save's best score and solved
 * lists, the played flags, and which scene loads next.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class FixTests
{
	const Category.Type Actor = Category.Type.actor;
	/// <summary>
	/// Every test plays the beginner level, so the dictionary groups and the save lists it checks
	/// are always the beginner ones.
	/// </summary>
	const Level.Type Lev = Level.Type.beginner;

	static Slot Left { get { return BoardController.Instance.LeftSlot; } }
	static Slot Right { get { return BoardController.Instance.RightSlot; } }
	static string Word { get { return AnswerArea.Instance.Text; } }
	static FixManager.Stage Stage { get { return FixManager.Instance.nowStage; } }

	// Opens word no of the category at beginner, after RandomWord as the Level scene does.
	static void Open(Game.Type game, Category.Type cat, int no, bool random = false)
	{
		Play.NewSave();
		Game.Instance.nowGame = game;
		Game.Instance.nowCategory = cat;
		Game.Instance.nowLevel = Lev;
		Game.Instance.nowNO = no;
		Game.Instance.isRandomMode = random;
		// The shuffle runs before the scene opens, and later checks of WordSelectionRandom.played
		// and GetIndexByQuestion depend on it.
		WordSelectionRandom.RandomWord(WordSelectionRandom.GetNumberWord(game, cat, Lev));
		Play.Open("Fix");
	}

	// Drags the letter box to x, y (y 0: the answer area; 0, -12: the garbage).
	static void Drag(string letter, float x, float y = 0)
	{
		// InvariantCulture keeps the decimal point a dot, so x -1.5 is sent as "-1.5" and not
		// "-1,5" under a comma-decimal culture.
		Program.Command(string.Format(CultureInfo.InvariantCulture, "drag Box_{0} {1} {2}", letter, x, y));
	}

	/// <summary>
	/// The box's world x, used to aim a drop just left of another letter.
	/// </summary>
	static float X(string letter) { return Program.Find("Box_" + letter).transform.position.x; }

	[Fact]
	public void WordFixSolvedByDraggingShowsTheResultAndMarksTheWordPlayed()
	{
		Open(Game.Type.Fix, Actor, 1);
		Assert.Equal("teahcer", Word);
		// Word 1 starts as "teahcer"; dropping c 1.5 units left of h puts it before h, giving
		// "teacher".
		Drag("c", X("h") - 1.5f);
		Assert.Equal("teacher", Word);
		Program.Command("click OK_Btn");
		Assert.Equal(FixManager.Stage.Result, Stage);
		FixResultController result = FixManager.Instance.resultController;
		// A first solve scores 100 and shows the high-score mark; the saved best score adds the
		// extra shown in extraText.
		Assert.Equal(("100", true), (result.scoreText.text, result.highScore.activeSelf));
		Assert.Equal(100 + int.Parse(result.extraText.text), SaveMemory.Instance.getBestScore(Game.Type.Fix, Actor, Lev));
		// Only word 1 of the two beginner actor words is marked solved, and only its shuffled
		// index is flagged played.
		Assert.Equal(new[] { false, true }, SaveMemory.Instance.getFixList(Actor, Lev));
		Assert.Equal(new[] { WordSelectionRandom.GetIndexByQuestion(1) },
			Enumerable.Range(0, 2).Where(i => WordSelectionRandom.played[i]));
		// Outside random mode the result's OK returns to WordSelection.
		Program.Command("click Result_OK_Btn");
		Assert.Equal("WordSelection", Application.loadedLevelName);
	}

	// In random mode the word is any of the level's; it is not marked played, and OK leaves to Level.
	[Fact]
	public void WordPlugSolvedByTheSlotsInRandomModeLeavesToLevel()
	{
		Open(Game.Type.Plug, Category.Type.negative, 0, true);
		// The start text shown identifies which of the two groups was drawn; Single also asserts
		// that exactly one of them matches.
		int no = Enumerable.Range(0, 2).Single(i => DictPlug.Instance.getGroup(Category.Type.negative, Lev, i).start == Word);
		string key = DictPlug.Instance.getGroup(Category.Type.negative, Lev, no).key[0];
		// The left slot is clicked until the key begins with its text, then the right until left,
		// word and right spell the key; four clicks bound each loop.
		for (int i = 0; i < 4 && !key.StartsWith(Left.Text); i++) Program.Command("click LeftSlot");
		for (int i = 0; i < 4 && Left.Text + Word + Right.Text != key; i++) Program.Command("click RightSlot");
		Program.Command("click OK_Btn");
		Assert.Equal(FixManager.Stage.Result, Stage);
		Assert.Equal(no, SaveMemory.Instance.getPlugList(Category.Type.negative, Lev).IndexOf(true));
		Assert.Equal(1, SaveMemory.Instance.getPlugList(Category.Type.negative, Lev).Count(f => f));
		// A random-mode solve is saved in the Plug list but leaves every played flag false.
		Assert.DoesNotContain(true, WordSelectionRandom.played);
		Program.Command("click Result_OK_Btn");
		Assert.Equal("Level", Application.loadedLevelName);
	}

	[Fact]
	public void AWrongAnswerLeavesTheRoundGoingOn()
	{
		Open(Game.Type.Fix, Actor, 0);
		Program.Command("click OK_Btn");
		// OK on the unchanged scrambled word keeps the stage at BoardTest and saves nothing.
		Assert.Equal(FixManager.Stage.BoardTest, Stage);
		Assert.DoesNotContain(true, SaveMemory.Instance.getFixList(Actor, Lev));
	}

	// Each press on a slot or a letter is undone in turn, the garbage's delete too.
	[Fact]
	public void UndoRestoresTheSlotsAndLettersBeforeEachChange()
	{
		Open(Game.Type.Fix, Actor, 0);
		Program.Command("click RightSlot");
		Drag("r", X("i") - 1.5f);
		Drag("v", 0, -12);
		// Word 0 starts as "dirv" with "er" on the right: the slot click gives "or", moving r
		// before i gives "driv", and dropping v on the garbage gives "dri"; each undo then
		// reverses the latest change first.
		Assert.Equal(("or", "dri"), (Right.Text, Word));
		Program.Command("click Undo_Btn");
		Assert.Equal(("or", "driv"), (Right.Text, Word));
		Program.Command("click Undo_Btn");
		Assert.Equal(("or", "dirv"), (Right.Text, Word));
		Program.Command("click Undo_Btn");
		Assert.Equal(("er", "dirv"), (Right.Text, Word));
	}

	[Fact]
	public void SkipOrTheTimeRunningOutShowsTheFirstKey()
	{
		Open(Game.Type.Fix, Actor, 0);
		Program.Command("click Skip_Btn");
		// The solution label shows the first key in capitals.
		Assert.Equal((FixManager.Stage.Solution, "DRIVER"), (Stage, FixManager.Instance.solutionController.Label.text));
		Program.Command("click Solution_OK_Btn");
		Assert.Equal("WordSelection", Application.loadedLevelName);

		Open(Game.Type.Fix, Actor, 1);
		// Letting the timer run out reaches the same Solution stage as Skip, with SkipTime at "0"
		// and nothing saved.
		Program.Command("wait 60");
		Assert.Equal((FixManager.Stage.Solution, "TEACHER"), (Stage, FixManager.Instance.solutionController.Label.text));
		Assert.Equal("0", Program.Find("SkipTime").GetComponent<tk2dTextMesh>().text);
		Assert.DoesNotContain(true, SaveMemory.Instance.getFixList(Actor, Lev));
	}

	[Fact]
	public void ALetterDroppedOutsideAnyAreaReturnsToItsPlace()
	{
		Open(Game.Type.Fix, Actor, 1);
		float x = X("h");
		// The point 30, 12 lies in neither the answer area nor the garbage.
		Drag("h", 30, 12);
		Assert.Equal("teahcer", Word);
		// The third argument is xUnit's precision: the box must return to its x within 3 decimal
		// places.
		Assert.Equal(x, X("h"), 3);
	}
}
