/*
 * Each test starts from a new save, sets Game.Instance's choices or SaveMemory's money directly
 * where a scene reads them, opens the scene with Play.Open and clicks named objects. Results are
 * read back from the loaded level name, labels, sprite names, which objects are active, and
 * SaveMemory's money and access. The last two tests call Shop and SaveMemory directly, with no
 * scene open.
 */
using UnityEngine;
using Xunit;

// The menus as the host plays them: Home, Game selection, Level, Word selection, escape, LightLoad.
public class MenuTests
{
	static string Text(string name) { return Program.Find(name).GetComponent<UILabel>().text; }

	/// <summary>
	/// Shown uses activeInHierarchy, so an object under an inactive parent counts as hidden, and a
	/// name absent from the scene gives false.
	/// </summary>
	static bool Shown(string name) { return Player.scene.Exists(o => o.name == name && o.activeInHierarchy); }

	static void Click(string name) { Program.Command("click " + name); }

	[Fact]
	public void HomeMutesAndUnmutesAndOpensGameSelectionAndCredit()
	{
		Play.NewSave();
		Play.Open("Home");
		// Each click flips the static SoundManager.isMute and swaps the button's normal sprite to
		// match.
		Click("Music_Btn");
		Assert.True(SoundManager.isMute);
		Assert.Equal("musicCloseBtn_HomePage", Program.Find("Music_Btn").GetComponent<UIImageButton>().normalSprite);
		Click("Music_Btn");
		Assert.False(SoundManager.isMute);
		Assert.Equal("musicBtn_HomePage", Program.Find("Music_Btn").GetComponent<UIImageButton>().normalSprite);
		Click("Start_Btn");
		Assert.Equal("GameSelection", Application.loadedLevelName);
		// Home is opened again because Start has already loaded GameSelection.
		Play.Open("Home");
		Click("Credit_Btn");
		Assert.Equal("Credit", Application.loadedLevelName);
	}

	[Fact]
	public void GameSelectionSlidesAndOpensTheChosenGameAndCategory()
	{
		Play.NewSave();
		SaveMemory.Instance.plusMoney(120);
		Play.Open("GameSelection");
		Assert.Equal("120", Text("Money_Label"));
		Assert.Equal("Word PUNCH", Text("Name_Label"));
		// The carousel starts on Word PUNCH; next twice reaches Word Fix and previous steps back
		// to Word PLUG, so Go sets nowGame to Plug.
		Click("next");
		Click("next");
		Assert.Equal("Word Fix", Text("Name_Label"));
		Click("previous");
		Assert.Equal("Word PLUG", Text("Name_Label"));
		Assert.Equal("Puzzle Game", Text("Des_Label"));
		Click("Go");
		Assert.Equal("Category", Application.loadedLevelName);
		Assert.Equal(Game.Type.Plug, Game.Instance.nowGame);
		Click("Noun_Select");
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.Equal(Category.Type.noun, Game.Instance.nowCategory);
	}

	[Fact]
	public void LevelSlidesBuysALockedLevelAndPlaysIt()
	{
		Play.NewSave();
		Game.Instance.nowGame = Game.Type.Punch;
		Play.Open("Level");
		// Punch has no All button, and Go opens the Punch scene directly.
		Assert.False(Shown("All_btn"));
		Click("Go_btn");
		Assert.Equal("Punch", Application.loadedLevelName);

		Game.Instance.nowGame = Game.Type.Fix;
		Game.Instance.nowCategory = Category.Type.noun;
		Play.Open("Level");
		var manager = (LevelManager)Object.FindObjectOfType(typeof(LevelManager));
		Assert.True(Shown("All_btn"));
		// On a new save only the beginner box is unlocked; intermediate costs 300 and expert 600.
		Assert.False(manager.boxs[0].LockObj.activeSelf);
		Assert.Equal("300", manager.boxs[1].Unlock_Price.text);
		Assert.Equal("600", manager.boxs[2].Unlock_Price.text);
		Assert.True(manager.boxs[2].LockObj.activeSelf);
		Click("Right_Btn");
		Assert.Equal("Intermediate", Text("Level_Label"));
		// Sliding right shows intermediate and switches the background to colorList[1].
		Assert.Equal(manager.colorList[1], manager.Background.color);

		Click("Go_btn");
		Assert.Equal("300", Text("Price_Label"));
		// With no money, OK on the 300 price leaves the confirm box open, money at 0 and the box
		// locked until Close.
		Click("OK_btn");
		Assert.True(Shown("ConfirmBox"));
		Assert.Equal(0, SaveMemory.Instance.getMoney());
		Assert.True(manager.boxs[1].LockObj.activeSelf);
		Click("Close_btn");
		Assert.False(Shown("ConfirmBox"));

		// 500 covers the 300 price: after OK the money shows 200 and the box unlocks, and clicking
		// it again plays Fix at intermediate in random mode.
		SaveMemory.Instance.plusMoney(500);
		Click("02_Intermediate Box");
		Click("OK_btn");
		Assert.False(Shown("ConfirmBox"));
		Assert.Equal("200", Text("Money_Label"));
		Assert.False(manager.boxs[1].LockObj.activeSelf);
		Click("02_Intermediate Box");
		Assert.Equal("Fix", Application.loadedLevelName);
		Assert.Equal(Level.Type.intermediate, Game.Instance.nowLevel);
		Assert.True(Game.Instance.isRandomMode);
	}

	[Fact]
	public void WordSelectionShowsTheWordsAndOpensTheChosenOne()
	{
		Play.NewSave();
		Game.Instance.nowGame = Game.Type.Fix;
		Game.Instance.nowCategory = Category.Type.verb;
		Play.Open("Level");
		Click("All_btn");
		Assert.Equal("WordSelection", Application.loadedLevelName);
		int number = DictFix.Instance.getNumber(Category.Type.verb, Level.Type.beginner);
		// There is one Number_Label per beginner verb word, and the one found by "#" plus the
		// count shows that count.
		Assert.Equal(number, Player.scene.FindAll(o => o.name == "Number_Label").Count);
		Assert.Equal(number.ToString(), Text("Number_Label#" + number));

		// With index 1 flagged played, box 2 shows the second background sprite and box 1 the
		// first; clicking box 2 opens the question mapped from index 1, outside random mode.
		WordSelectionRandom.played[1] = true;
		Play.Open("WordSelection");
		Assert.Equal("Box_WordSelection0001", Program.Find("Background#1").GetComponent<UISprite>().spriteName);
		Assert.Equal("Box_WordSelection0002", Program.Find("Background#2").GetComponent<UISprite>().spriteName);
		Click("Background#2");
		Assert.Equal("Fix", Application.loadedLevelName);
		Assert.Equal(WordSelectionRandom.GetQuestionByIndex(1), Game.Instance.nowNO);
		Assert.False(Game.Instance.isRandomMode);
	}

	// ExitAndroid is kept from Loading.
	[Fact]
	public void EscapeQuitsFromAnyScene()
	{
		Play.NewSave();
		// The static flag persists between tests in one process, so it is cleared before Loading
		// opens.
		ExitAndroid.isLoaded = false;
		Play.Open("Loading");
		Play.Open("GameSelection");
		// The ExitAndroid object created by Loading is still present after GameSelection loads.
		Assert.True(Object.FindObjectOfType(typeof(ExitAndroid)) != null);
		Program.Command("key escape");
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void LightLoadPassesToTheNamedScene()
	{
		Play.NewSave();
		LightLoadManager.loadScene("Credit");
		// Player.Frame loads a pending level at the end of the frame, so one frame reaches
		// LightLoad, and half a second more passes on to Credit.
		Player.Frame(Program.FrameTime);
		Assert.Equal("LightLoad", Application.loadedLevelName);
		Program.Run(0.5f);
		Assert.Equal("Credit", Application.loadedLevelName);
	}

	[Fact]
	public void ShopSellsOnlyWithEnoughMoneyAndTheSaveKeepsIt()
	{
		Play.NewSave();
		SaveMemory memory = SaveMemory.Instance;
		memory.plusMoney(599);
		// 599 falls short of the expert price of 600, so the purchase fails; load reloads the save
		// before each check, showing the money and access that were kept.
		Assert.False(Shop.buyAccess(Game.Type.Plug, Category.Type.adverb, Level.Type.expert));
		memory.load(() => { });
		Assert.Equal(599, memory.getMoney());
		Assert.False(memory.getAccess(Game.Type.Plug, Category.Type.adverb, Level.Type.expert));

		// Intermediate costs 300, taking 599 down to 299; access is per game, so Fix's adverb
		// intermediate level stays locked.
		Assert.True(Shop.buyAccess(Game.Type.Plug, Category.Type.adverb, Level.Type.intermediate));
		memory.load(() => { });
		Assert.Equal(299, memory.getMoney());
		Assert.True(memory.getAccess(Game.Type.Plug, Category.Type.adverb, Level.Type.intermediate));
		Assert.False(memory.getAccess(Game.Type.Fix, Category.Type.adverb, Level.Type.intermediate));
	}

	[Fact]
	public void NewSaveOpensOnlyBeginnerLevels()
	{
		Play.NewSave();
		// Every game, category and level combination is checked: only beginner levels are open.
		foreach (Game.Type game in new[] { Game.Type.Punch, Game.Type.Plug, Game.Type.Fix })
			foreach (Category.Type category in System.Enum.GetValues(typeof(Category.Type)))
				foreach (Level.Type level in System.Enum.GetValues(typeof(Level.Type)))
					Assert.Equal(level == Level.Type.beginner, SaveMemory.Instance.getAccess(game, category, level));
	}
}
