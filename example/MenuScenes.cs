// The menu scenes between Home and the games: Game selection, Level and Word selection.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	// The list of games slides under the arrows; Go opens the one in the middle.
	static void BuildGameSelection()
	{
		// Name_Label and Des_Label sit under the Name object, which holds the Text_appear clip and
		// the TextEffectAppear. Money_Label is a root object.
		Transition();
		GameSelectionManager manager = Obj("GameSelectionManager").AddComponent<GameSelectionManager>();
		manager.sound = Sound();
		GameObject name = Obj("Name");
		Clip(name, "Text_appear", 0.5f);
		manager.TextEffect = name.AddComponent<TextEffectAppear>();
		manager.Name_Label = Label("Name_Label", name);
		manager.Des_Label = Label("Des_Label", name);
		manager.Money_Label = Label("Money_Label", null);
		// The scroll bar and the dragged panel are separate root objects; drag_scrollbar holds the
		// panel.
		manager.scrollbar = Obj("Scroll Bar").AddComponent<UIScrollBar>();
		manager.drag_scrollbar = Obj("Game Panel");
		manager.drag_scrollbar.AddComponent<UIPanel>();
		// The three buttons call SlidePrevious, SlideNext and Go on the manager object through
		// UIButtonMessage.
		Message("previous", null, manager.gameObject, "SlidePrevious");
		Message("next", null, manager.gameObject, "SlideNext");
		Message("Go", null, manager.gameObject, "Go");
	}

	// Three level boxes slide under the arrows; a locked one asks to be bought in the confirm box.
	static void BuildLevel()
	{
		Transition();
		LevelManager manager = Obj("LevelManager").AddComponent<LevelManager>();
		manager.sound = Sound();
		manager.Background = Sprite("Background", null, "Background_Level");
		// There are three colours, as many as the level boxes built below.
		manager.colorList = new List<Color> { new Color(0.5f, 0.8f, 0.3f), new Color(0.3f, 0.6f, 0.9f), new Color(0.9f, 0.3f, 0.3f) };
		manager.Level_Label = Label("Level_Label", null);
		manager.Money_Label = Label("Money_Label", null);
		manager.scrollbar = Obj("Scroll Bar").AddComponent<UIScrollBar>();
		manager.GOScrollbar = Obj("Level Panel");
		manager.GOScrollbar.AddComponent<UIPanel>();
		manager.boxs = new List<LevelBox>();
		string[] names = { "01_Beginner Box", "02_Intermediate Box", "03_Expert Box" };
		for (int i = 0; i < names.Length; i++)
		{
			// The boxes are spaced 527.7784 apart under the Level Panel, so they sit at x = 0,
			// 527.7784 and 1055.5568.
			GameObject go = LevelButton(names[i], manager.GOScrollbar, manager, i * 527.7784f);
			LevelBox box = go.AddComponent<LevelBox>();
			box.progress_Text = Label("Progress_Text", go);
			box.Progress_Bar = Obj("Progress_Bar", go).AddComponent<UISlider>();
			// Unlock_Price is a child of the lock sprite, so deactivating LockObj hides the price
			// with it.
			box.LockObj = Sprite("Lock", go, "Lock_Level").gameObject;
			box.Unlock_Price = Label("Unlock_Price", box.LockObj);
			box.Complete = Sprite("Complete", go, "Complete_Level").gameObject;
			// Complete starts inactive.
			box.Complete.SetActive(false);
			manager.boxs.Add(box);
		}
		// Every navigation button gets LevelBtn linked to the manager. Only All_btn is also
		// stored, as Explore_Btn.
		LevelButton("Left_Btn", null, manager);
		LevelButton("Right_Btn", null, manager);
		LevelButton("Go_btn", null, manager);
		manager.Explore_Btn = LevelButton("All_btn", null, manager);
		LevelButton("Back_btn", null, manager);
		LevelButton("Home_btn", null, manager);

		// Its clip pauses when the box has appeared; Continue lets it run on to its end.
		manager.confirmBox = Obj("ConfirmBox");
		// The Pause event fires at 0.4, halfway through the 0.8 clip.
		Clip(manager.confirmBox, "ConfirmBox_appear", 0.8f, 0.4f, "Pause");
		manager.confirmBox.AddComponent<TextEffectAppear>();
		manager.price_label = Label("Price_Label", manager.confirmBox);
		LevelButton("OK_btn", manager.confirmBox, manager);
		LevelButton("Close_btn", manager.confirmBox, manager);
		// The confirm box starts inactive, so its OK_btn and Close_btn cannot be found or clicked
		// until it is shown.
		manager.confirmBox.SetActive(false);
	}

	/// <summary>
	/// LevelButton makes a clickable object at x, adds a LevelBtn linked to the manager, and
	/// returns the GameObject so that callers can add more components.
	/// </summary>
	static GameObject LevelButton(string name, GameObject parent, LevelManager manager, float x = 0)
	{
		GameObject go = Button(name, parent, x);
		go.AddComponent<LevelBtn>().LManager = manager;
		return go;
	}

	// Pages of numbered word boxes, made from the BoxPage and WordBox prefabs.
	static void BuildWordSelection()
	{
		Transition();
		WordSelectionManager manager = Obj("WordSelectionManager").AddComponent<WordSelectionManager>();
		manager.sound = Sound();
		manager.Money_Label = Label("Money_Label", null);
		manager.GOScrollbar = Obj("Word Panel");
		manager.GOScrollbar.AddComponent<UIPanel>();
		// The UIGrid is a child of the Word Panel, so pages laid out by the grid move with the
		// panel.
		manager.Panel = Obj("Grid", manager.GOScrollbar).AddComponent<UIGrid>();
		Button<WordSelectionBtn>("Left_Btn").WSManager = manager;
		Button<WordSelectionBtn>("Right_Btn").WSManager = manager;
		Button<WordSelectionBtn>("Back_btn").WSManager = manager;
		Button<WordSelectionBtn>("Home_btn").WSManager = manager;

		WordBox box = Obj("WordBox").AddComponent<WordBox>();
		box.Background = Sprite("Background", box.gameObject, "Box_WordSelection0001");
		box.Background.transform.localScale = new Vector3(120, 100, 1);
		box.Background.gameObject.AddComponent<BoxCollider2D>();
		// WordBoxBackground points back to its WordBox, so a click on the scaled background
		// collider can reach the box.
		box.Background.gameObject.AddComponent<WordBoxBackground>().wordBox = box;
		box.Number_Label = Label("Number_Label", box.gameObject);
		Player.MakePrefab(box.gameObject);

		// BoxPage takes the WordBox prototype as its BoxPrefab. The box is turned into a prefab
		// before the page, and the page before it is stored on the manager.
		BoxPage page = Obj("Box Page").AddComponent<BoxPage>();
		page.BoxPrefab = box;
		Player.MakePrefab(page.gameObject);
		manager.BoxPagePrefab = page;
	}
}
