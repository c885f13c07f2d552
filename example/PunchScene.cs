// The Word Punch scene: boxes roll along the BoxPath on a wheel; the box at the drop point
// shows a word, and the player says Correct or Wrong before the timer runs out.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Unlike the other builders, the transition is created last, after the engine and its UI.
	/// </summary>
	static void BuildPunch()
	{
		GameObject engineObject = Obj("WordPunchCoreEngine");
		WordPunchCoreEngine engine = engineObject.AddComponent<WordPunchCoreEngine>();
		// The timer and score scripts share the engine's object. The sound manager made here is
		// the one shared by the box system, the answer buttons and the back button.
		engineObject.AddComponent<TimerWordPunch>().max_time = 60;
		engineObject.AddComponent<ScoreDetailWordPunch>();
		SoundManager sound = Sound(engineObject);
		engine.sound = sound;

		Camera2D();

		BoxPath path = Obj("BoxPath").AddComponent<BoxPath>();
		// Point 2 is the drop point; it lies leftmost, so that its box's word is the first shown.
		float[] x = { 3, 9, -9, -3 };
		// The points are children of BoxPath, so their x values and the y of 3 are local to the
		// path.
		for (int i = 0; i < 4; i++) path.point.Add(Obj("Point" + i, path.gameObject, x[i], 3).transform);

		GameObject boxSystem = Obj("BoxSystem");
		BoxSystemControl system = boxSystem.AddComponent<BoxSystemControl>();
		system.sound = sound;
		// The prototype box is a child of BoxSystem.
		system.PrototypeBox = PunchBox(boxSystem);
		GameObject wheel = Obj("Wheel");
		// The turning child is called "wheel", under the object "Wheel", and is stored on
		// WheelControl.
		wheel.AddComponent<WheelControl>().wheel = Obj("wheel", wheel);
		system.Wheel = wheel;
		engine.BoxSystem = boxSystem;

		GameObject uiGame = Obj("UIGame");
		UIWordPunchControl ui = uiGame.AddComponent<UIWordPunchControl>();
		ui.Correct = PunchAnswer("Correct", uiGame, sound);
		ui.Wrong = PunchAnswer("Wrong", uiGame, sound);
		ui.Score = Text("Score", uiGame).gameObject;
		ui.Level = Text("Level", uiGame).gameObject;
		ui.Category = Text("Category", uiGame).gameObject;
		// The timer label starts showing "60:00".
		ui.Timer = Text("Timer", uiGame, "60:00").gameObject;
		UIBackButtonInteract back = Button<UIBackButtonInteract>("BackButton", uiGame);
		back.sound = sound;
		ui.BackButton = back.gameObject;
		engine.UIGame = uiGame;

		UIPunchBtn touch = Button<UIPunchBtn>("TouchToStart");
		touch.engine = engine;
		// touch_to_start_hide is 0.5 long and has no events.
		Clip(touch.gameObject, "touch_to_start_hide", 0.5f);

		GameObject uiResult = Obj("UIResult");
		UIResultWordPunch result = uiResult.AddComponent<UIResultWordPunch>();
		uiResult.AddComponent<Animator>();
		result.NewHighScore = Text("NewHighScore", uiResult, "New record!").gameObject;
		result.Score = Text("ResultScore", uiResult).gameObject;
		result.HighScoreDes = Text("HighScoreDes", uiResult, "High score").gameObject;
		result.HighScore = Text("HighScore", uiResult).gameObject;
		UIButtonOKResultWordPunch ok = Button<UIButtonOKResultWordPunch>("ButtonOK", uiResult);
		ok.gameObject.AddComponent<tk2dSpriteAnimator>();
		result.ButtonOK = ok.gameObject;
		// The result panel starts inactive, so its OK button cannot be found until the engine
		// shows it.
		uiResult.SetActive(false);
		engine.UIResult = uiResult;

		Transition();
	}

	// The box that BoxSystemControl copies for each point of the path.
	static GameObject PunchBox(GameObject parent)
	{
		// Each hand side has its own animator. The sign's animator library holds exactly two
		// clips, light_green and light_red.
		GameObject go = Obj("PrototypeBox", parent);
		BoxControl box = go.AddComponent<BoxControl>();
		box.Hand = Obj("Hand", go);
		BoxHandControl hand = box.Hand.AddComponent<BoxHandControl>();
		hand.Left = Obj("Left", box.Hand);
		hand.Left.AddComponent<tk2dSpriteAnimator>();
		hand.Right = Obj("Right", box.Hand);
		hand.Right.AddComponent<tk2dSpriteAnimator>();
		box.Sign = Obj("Sign", go);
		box.Sign.AddComponent<BoxSignControl>();
		tk2dSpriteAnimator sign = box.Sign.AddComponent<tk2dSpriteAnimator>();
		sign.Library.clips.Add(new tk2dSpriteAnimationClip { name = "light_green" });
		sign.Library.clips.Add(new tk2dSpriteAnimationClip { name = "light_red" });
		box.Box = Obj("Box", go);
		box.Box.AddComponent<BoxDropControl>();
		// The Box_drop clip sits on the inner Box object, not on the prototype root.
		Clip(box.Box, "Box_drop", 0.5f);
		box.Text = Text("Text", go).gameObject;
		return go;
	}

	/// <summary>
	/// Sprite names come from the lowercased name: "Correct" gives correct, correct_hover and
	/// correct_down. The CircleCollider2D is what lets Program.Click reach it.
	/// </summary>
	static GameObject PunchAnswer(string name, GameObject parent, SoundManager sound)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<CircleCollider2D>();
		go.AddComponent<tk2dSprite>().spriteName = name.ToLower();
		UIAnswerButtonInteract answer = go.AddComponent<UIAnswerButtonInteract>();
		answer.sound = sound;
		answer.none = name.ToLower();
		answer.hover = name.ToLower() + "_hover";
		answer.down = name.ToLower() + "_down";
		return go;
	}
}
