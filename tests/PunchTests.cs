using System.Linq;
using UnityEngine;
using Xunit;

public class PunchTests
{
	const Category.Type Cat = Category.Type.noun;
	const Level.Type Lev = Level.Type.intermediate;

	static string Shown(string name)
	{
		return Program.Find(name).GetComponent<tk2dTextMesh>().text;
	}

	// Opens Punch for noun/intermediate with a round of the given seconds, and touches to start.
	static void Start(float seconds)
	{
		Game.Instance.nowCategory = Cat;
		Game.Instance.nowLevel = Lev;
		Play.Open("Punch");
		// Set after the scene opens and before the touch, so the round lasts the given seconds.
		Program.Find("WordPunchCoreEngine").GetComponent<TimerWordPunch>().max_time = seconds;
		Program.Command("click TouchToStart");
	}

	static bool Answering()
	{
		// The Correct collider is on only while a word waits for an answer.
		return Program.Find("Correct").GetComponent<CircleCollider2D>().enabled;
	}

	static GameObject NewHighScore()
	{
		return ((UIResultWordPunch)Object.FindObjectOfType(typeof(UIResultWordPunch))).NewHighScore;
	}

	// Whether the word on the box at the drop point is on a right list of DictPunch (else on a wrong one).
	static bool DropWordIsRight()
	{
		var system = (BoxSystemControl)Object.FindObjectOfType(typeof(BoxSystemControl));
		// Shown words are upper case; the dictionary lists them in lower case.
		string word = system.box.First(b => b.state == 3).Text.GetComponent<tk2dTextMesh>().text;
		Subset[] subsets = Enumerable.Range(0, DictPunch.Instance.getNumber(Cat, Lev))
			.Select(i => DictPunch.Instance.getSubset(Cat, Lev, i)).ToArray();
		Assert.Equal(word.ToUpper(), word);
		Assert.Contains(subsets, s => s.right.Contains(word.ToLower()) || s.wrong.Contains(word.ToLower()));
		return subsets.Any(s => s.right.Contains(word.ToLower()));
	}

	[Fact]
	public void ARoundAnsweredByTheDictionaryScoresPaysAndReturnsToLevel()
	{
		Play.NewSave();
		Start(6);
		Assert.Equal("Noun", Shown("Category"));
		Assert.Equal("Interm.", Shown("Level"));
		Assert.StartsWith("04:", Shown("Timer"));
		int answers = 0;
		while (Answering())
		{
			Program.Command(DropWordIsRight() ? "click Correct" : "click Wrong");
			answers++;
		}
		// Each right answer is worth 200.
		int score = answers * 200;
		// Six seconds allow at least three answers.
		Assert.True(answers >= 3);
		Assert.Equal(score.ToString(), Shown("Score"));
		Assert.Equal(score.ToString(), Shown("ResultScore"));
		Assert.True(NewHighScore().activeSelf);
		Assert.Equal(score, SaveMemory.Instance.getHighScoreWordPunch(Cat, Lev));
		// Pay is a tenth of the score: 600 pays 60.
		Assert.Equal(score / 10, SaveMemory.Instance.getMoney());
		Program.Command("click ButtonOK");
		Assert.Equal("Level", Application.loadedLevelName);
	}

	// A wrong answer at 0 stays at 0 (a right one then makes 200); a worse round keeps the high score; Back leaves too.
	[Fact]
	public void ScoreStopsAtZeroAndAWorseRoundKeepsTheHighScore()
	{
		Play.NewSave();
		SaveMemory.Instance.saveHighScoreWordPunch(Cat, Lev, 1000);
		Start(4);
		// Deliberately wrong first answer.
		Program.Command(DropWordIsRight() ? "click Wrong" : "click Correct");
		Assert.Equal("0", Shown("Score"));
		Program.Command(DropWordIsRight() ? "click Correct" : "click Wrong");
		// The round is over after these two answers: 200 is shown and pays 20.
		Assert.Equal("200", Shown("ResultScore"));
		Assert.False(Answering());
		Assert.Equal("1000", Shown("HighScore"));
		Assert.False(NewHighScore().activeSelf);
		Assert.Equal(1000, SaveMemory.Instance.getHighScoreWordPunch(Cat, Lev));
		Assert.Equal(20, SaveMemory.Instance.getMoney());
		Program.Command("click BackButton");
		Assert.Equal("Level", Application.loadedLevelName);
	}
}
