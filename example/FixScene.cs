// The Word Fix and Word Plug scene (Game.nowGame says which): the start word lies as letter boxes
// on the answer area, between the prefix and suffix slots. Dragged onto the answer area (40 x 6
// around 0,0) a letter moves there; onto the garbage (10 x 6 around 0,-12) it is deleted.
// OK checks the word; Skip, or the time running out, shows the solution.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Creates the manager first, so that each controller made below can be stored in one of the
	/// manager's fields (topController, boardController, skipBtn, wrongController,
	/// solutionController, resultController) as soon as it exists.
	/// </summary>
	static void BuildFix()
	{
		Transition();
		Camera2D();

		FixManager manager = Obj("FixManager").AddComponent<FixManager>();
		// The sound manager is a child of the manager object rather than a root object.
		manager.sound = Sound(manager.gameObject);
		manager.timeLimit = 60;

		// The top panel sits at y = 14, above the answer area at 0 and the garbage at -12.
		GameObject top = Obj("Top", null, 0, 14);
		TopController topController = top.AddComponent<TopController>();
		topController.meaning1Label = Text("Meaning1", top);
		topController.meaning2Label = Text("Meaning2", top);
		topController.modeLabel = Text("Mode", top);
		topController.typeLabel = Text("Type", top);
		manager.topController = topController;

		// The letter boxes are copies of this prefab, named "Box_" + letter.
		GameObject box = Obj("CharacterBox");
		box.AddComponent<CharacterBox>();
		box.AddComponent<tk2dTextMesh>();
		// The 3 x 3 collider is the box's own hit area, the one that takes OnMouseDown,
		// OnMouseDrag and OnMouseUp when a letter is dragged.
		box.AddComponent<BoxCollider2D>().size = new Vector2(3, 3);
		Player.MakePrefab(box);
		// The factory is given the CharacterBox component of the prototype, not its GameObject,
		// and only after Player.MakePrefab has been called on it.
		Obj("CharacterBoxFactory").AddComponent<CharacterBoxFactory>().BoxPrefab = box.GetComponent<CharacterBox>();

		AnswerArea answer = Obj("AnswerArea").AddComponent<AnswerArea>();
		GameObject boardObject = Obj("AnswerAreaBoard", answer.gameObject);
		AnswerAreaBoard board = boardObject.AddComponent<AnswerAreaBoard>();
		board.answerAreaLeft = Obj("AnswerAreaLeft", boardObject);
		board.answerAreaMid = Obj("AnswerAreaMid", boardObject);
		// Only the middle part gets AnswerAreaMid and a collider, so CharacterBox.findAreaUnder
		// counts a drop as landing on the answer area only over this part, never over the left or
		// right parts.
		board.answerAreaMid.AddComponent<AnswerAreaMid>();
		board.answerAreaMid.AddComponent<BoxCollider2D>().size = new Vector2(40, 6);
		board.answerAreaMid.AddComponent<tk2dSprite>().spriteName = "answer_area";
		board.answerAreaRight = Obj("AnswerAreaRight", boardObject);
		// Each of the three parts gets its own animator, which the board keeps as mirrorLeft,
		// mirrorMid and mirrorRight.
		board.mirrorLeft = board.answerAreaLeft.AddComponent<tk2dSpriteAnimator>();
		board.mirrorMid = board.answerAreaMid.AddComponent<tk2dSpriteAnimator>();
		board.mirrorRight = board.answerAreaRight.AddComponent<tk2dSpriteAnimator>();
		answer.answerAreaBoard = board;

		GameObject garbage = Obj("Garbage", null, 0, -12);
		// CharacterBox.OnMouseUp looks for GarbageArea before anything else, so a letter released
		// over this collider is deleted rather than inserted.
		garbage.AddComponent<GarbageArea>();
		garbage.AddComponent<BoxCollider2D>().size = new Vector2(10, 6);
		garbage.AddComponent<tk2dSprite>().spriteName = "garbage";

		BoardController boardController = Obj("BoardController").AddComponent<BoardController>();
		// The slots at x = -26 and 26 lie outside the answer collider, which spans x -20 to 20, so
		// a letter dropped on a slot does not count as dropped on the answer area.
		boardController.LeftSlot = FixSlot("LeftSlot", -26);
		boardController.RightSlot = FixSlot("RightSlot", 26);
		// The Undo button sends "undo" to BoardController, which pops the newest snapshot.
		Message("Undo_Btn", null, boardController.gameObject, "undo").AddComponent<tk2dSprite>().spriteName = "undo";
		manager.boardController = boardController;

		// The OK button gets FixOKBtn and a sprite, but it is not stored in any manager field.
		Button<FixOKBtn>("OK_Btn").gameObject.AddComponent<tk2dSprite>().spriteName = "ok";
		FixSkipBtn skip = Button<FixSkipBtn>("Skip_Btn");
		skip.SkipTimeText = Text("SkipTime", skip.gameObject);
		manager.skipBtn = skip;

		GameObject wrong = Obj("Wrong");
		wrong.AddComponent<tk2dSprite>().spriteName = "wrong";
		// The "wrong" clip is 1.8 long, with events at 0.17 (Step1_Showtext), 1.6 (Step2_FadeOut)
		// and 1.8 (Step3_Hide), so the hide falls exactly at the clip's end.
		Clip(wrong, "wrong", 1.8f, 0.17f, "Step1_Showtext", 1.6f, "Step2_FadeOut", 1.8f, "Step3_Hide");
		// Alpha 0 keeps the mark invisible until the WrongController plays it.
		wrong.AddComponent<Fader>().setAlpha(0);
		manager.wrongController = wrong.AddComponent<WrongController>();

		GameObject solution = Obj("Solution");
		FixSolutionController solutionController = solution.AddComponent<FixSolutionController>();
		// The solution clip runs for 0.6 and fires Step1_FadeBackground at 0.1 and Step2_UpAndDown
		// at 0.3.
		Clip(solution, "solution_anim", 0.6f, 0.1f, "Step1_FadeBackground", 0.3f, "Step2_UpAndDown");
		GameObject black = Obj("BlackBackground", solution);
		black.AddComponent<tk2dSprite>().spriteName = "black";
		solutionController.BlackBackground = black.AddComponent<Fader>();
		solutionController.BlackBackground.setAlpha(0);
		GameObject bar = Obj("BrownBar", solution);
		// The brown bar's buttonUp event falls at 0.4, the end of its clip.
		Clip(bar, "brown_bar", 0.4f, 0.4f, "buttonUp");
		solutionController.BrownBar = bar.AddComponent<FixSolutionBrownBarController>();
		solutionController.Label = Text("SolutionText", bar);
		// The solution panel's OK is a separate FixOKBtn from the main OK_Btn, and the controller
		// holds its Fader.
		solutionController.OKBtn = FixPanelOK("Solution_OK_Btn", solution);
		manager.solutionController = solutionController;

		GameObject result = Obj("Result");
		FixResultController resultController = result.AddComponent<FixResultController>();
		result.AddComponent<tk2dSprite>().spriteName = "result";
		// The result panel has two clips: only result_anim has an event, Step1_SlideUp at its end,
		// while result_anim2 has none.
		Clip(result, "result_anim", 0.4f, 0.4f, "Step1_SlideUp");
		Clip(result, "result_anim2", 0.4f);
		GameObject score = Obj("ScoreBackground", result);
		score.AddComponent<FixScoreBackgroundController>();
		Clip(score, "score_background", 0.4f, 0.4f, "finish");
		resultController.ScoreBackground = score;
		resultController.scoreText = Text("Score", score);
		// The high-score label starts with its text already set, and the controller keeps it as a
		// GameObject.
		resultController.highScore = Text("HighScore", score, "NEW HIGH SCORE").gameObject;
		resultController.ExtraScore = Obj("ExtraScore", result);
		Clip(resultController.ExtraScore, "extra_score", 0.4f);
		resultController.extraText = Text("Extra", resultController.ExtraScore);
		resultController.OKBtn = FixPanelOK("Result_OK_Btn", result);
		// The panel starts at alpha 0, so it stays hidden until it is faded in.
		result.AddComponent<Fader>().setAlpha(0);
		manager.resultController = resultController;
	}

	// A slot of prefix or suffix choices: a click shows the next one.
	static Slot FixSlot(string name, float x)
	{
		// The slot sits at y = 0, level with the answer area; its slot_bounce clip has no events.
		GameObject go = Button(name, null, x);
		Clip(go, "slot_bounce", 0.2f);
		Slot slot = go.AddComponent<Slot>();
		slot.Label = Text(name + "Label", go);
		slot.HintPress = Obj("HintPress", go);
		slot.HintPress.AddComponent<tk2dSprite>().spriteName = "hint_press";
		return slot;
	}

	// The OK of Solution or Result; it fades in when its panel has shown (the panel sets its trigger).
	static Fader FixPanelOK(string name, GameObject panel)
	{
		// FixPanelOK returns the Fader and not the button. Its ok_button clip is 0.3 long and has
		// no events.
		GameObject go = Button(name, panel);
		go.AddComponent<FixOKBtn>();
		go.AddComponent<tk2dSprite>().spriteName = "ok";
		Clip(go, "ok_button", 0.3f);
		Fader fader = go.AddComponent<Fader>();
		fader.setAlpha(0);
		return fader;
	}
}
