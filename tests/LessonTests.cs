/*
 * Tests the Search, Tutor and Instruction scenes and DictSearch's similarity lookup. Each scene
 * test opens its scene on a new save, drives it with click and type commands, and reads the
 * results back through the helpers: a named object's UILabel text, the Page sprite's name and the
 * right arrow's alpha. The Tutor and Instruction tests also fetch the scene's manager with
 * FindObjectOfType to check which of its buttons and zones are active.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LessonTests
{
	static string Text(string name) { return Program.Find(name).GetComponent<UILabel>().text; }
	static string Page() { return Program.Find("Page").GetComponent<UISprite>().spriteName; }
	/// <summary>
	/// The alpha is 1 when there are several matches to cycle through and 0 when there is only one,
	/// as the Search test shows.
	/// </summary>
	static float Arrow() { return Program.Find("Right_Btn").GetComponent<UISprite>().color.a; }

	static void Open(string scene)
	{
		Play.NewSave();
		Play.Open(scene);
	}

	[Fact]
	public void SearchShowsTheBestMatchesAndCyclesThem()
	{
		Open("Search");
		// Upper-case input still finds the lower-case entries, and the two words sharing the
		// longest beginning are shown with dislike first, counted as (i/n).
		Program.Command("type DIS|");
		Assert.Equal(("dislike", "(1/2)", "verb", 1f), (Text("Word"), Text("Order"), Text("Type"), Arrow()));
		Assert.Equal("ไม่ชอบ\nรังเกียจ", Text("Meaning"));
		Program.Command("click Right_Btn");
		Assert.Equal(("disagree", "(2/2)"), (Text("Word"), Text("Order")));
		// Right past the last match wraps to the first, and Left wraps back the same way.
		Program.Command("click Right_Btn");
		Assert.Equal("dislike", Text("Word"));
		Program.Command("click Left_Btn");
		Assert.Equal("disagree", Text("Word"));
		Program.Command("type tea");
		Assert.Equal(("teacher", 0f), (Text("Word"), Arrow()));
		// An empty query shows driver with the arrow on, so several words match it.
		Program.Command("type ");
		Assert.Equal(("driver", 1f), (Text("Word"), Arrow()));
		Program.Command("click Back_Btn");
		Assert.Equal("GameSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TutorOpensEachCategoryAndPagesThroughIt()
	{
		Open("Tutor");
		var tutor = (TutorManager)Object.FindObjectOfType(typeof(TutorManager));
		Assert.Equal("InfoScene_UIWordTutor0001", Page());
		// Each pair is a category button's prefix and the page number that category opens on.
		var first = new[] { ("Actor", 18), ("Adj", 51), ("Adv", 59), ("Neg", 3), ("Noun", 25), ("Verb", 43) };
		foreach (var (name, page) in first)
		{
			Program.Command("click " + name + "_Select");
			Assert.Equal("InfoScene_UIWordTutor" + page.ToString("0000"), Page());
			// A category opens with only the right arrow shown and the selection zone hidden; List
			// returns to page 1, shows the zone and hides itself.
			Assert.Equal((false, true, false), (tutor.Left_Btn.activeSelf, tutor.Right_Btn.activeSelf, tutor.SelectionZone.activeSelf));
			Program.Command("click List_Btn");
			Assert.Equal(("InfoScene_UIWordTutor0001", true, false), (Page(), tutor.SelectionZone.activeSelf, tutor.List_Btn.activeSelf));
		}
		Program.Command("click Adv_Select");
		// Adv spans pages 59 and 60: at 60 the right arrow hides and the left one shows.
		Program.Command("click Right_Btn");
		Assert.Equal(("InfoScene_UIWordTutor0060", true, false), (Page(), tutor.Left_Btn.activeSelf, tutor.Right_Btn.activeSelf));
		Program.Command("click Left_Btn");
		Assert.Equal("InfoScene_UIWordTutor0059", Page());
		Program.Command("click Home_Btn");
		Assert.Equal("GameSelection", Application.loadedLevelName);
	}

	[Fact]
	public void InstructionOpensEachSectionAndSwitchesLanguage()
	{
		Open("Instruction");
		var ins = (InstructionManager)Object.FindObjectOfType(typeof(InstructionManager));
		Assert.Equal(("Instruction0001", false, "Instruction_btn_en"), (Page(), ins.List_Btn.activeSelf, ins.Eng_Btn.normalSprite));
		foreach (var (name, page) in new[] { ("Intro", 2), ("Menu", 16), ("Fix", 13), ("Plug", 10), ("Punch", 7) })
		{
			Program.Command("click " + name + "_Select");
			// Every section opens without a left arrow; Menu alone opens without a right arrow.
			Assert.Equal(("Instruction" + page.ToString("0000"), false, name != "Menu"), (Page(), ins.Left_Btn.activeSelf, ins.Right_Btn.activeSelf));
			Program.Command("click List_Btn");
			Assert.Equal(("Instruction0001", true), (Page(), ins.SelectionZone.activeSelf));
		}
		Program.Command("click Punch_Select");
		Program.Command("click Right_Btn");
		Program.Command("click Eng_Btn");
		// From Punch's page 7, Right gives 8 and Eng gives "0008E": the English variant of the
		// same page, with the Eng button faded and the Thai button unfaded.
		Assert.Equal(("Instruction0008E", "Instruction_btn_en_fade", "Instruction_btn_th"), (Page(), ins.Eng_Btn.normalSprite, ins.Thai_Btn.normalSprite));
		Program.Command("click Right_Btn");
		Assert.Equal(("Instruction0009E", false), (Page(), ins.Right_Btn.activeSelf));
		Program.Command("click Thai_Btn");
		// Thai returns to the same page number without the suffix and unfades Eng.
		Assert.Equal(("Instruction0009", "Instruction_btn_en"), (Page(), ins.Eng_Btn.normalSprite));
		Program.Command("click Home_Btn");
		Assert.Equal("GameSelection", Application.loadedLevelName);
	}

	[Fact]
	public void SimilarityKeepsTheLongestSharedBeginning()
	{
		Play.NewSave();
		// Keys takes the first key of each group getWordSimilarity returns, in the order returned.
		string[] Keys(string text) { return DictSearch.Instance.getWordSimilarity(text).Select(g => g.key[0]).ToArray(); }
		Assert.Equal(new[] { "dislike", "disagree" }, Keys("dis"));
		// Input longer than any entry still finds the entry sharing the longest beginning, here
		// all eight letters of "disagree".
		Assert.Equal(new[] { "disagree" }, Keys("DISAGREEMENT"));
		int all = Keys("").Length;
		Assert.True(all > 2);
		// Input sharing no beginning with any entry returns the same full list as empty input.
		Assert.Equal(all, Keys("xyz").Length);
		// "sox" shares only "so" with soften and solidify, so both are returned.
		Assert.Equal(new[] { "soften", "solidify" }, Keys("sox"));
	}
}
