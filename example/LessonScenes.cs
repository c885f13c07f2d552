// The Search, Tutor and Instruction scenes. The page art is blank: each atlas only lists the
// page sprite names that the managers look up.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// All five labels are children of the manager object. The three buttons share the SearchBtn
	/// script, and each one is linked back to the manager.
	/// </summary>
	static void BuildSearch()
	{
		Transition();
		SearchManager manager = Obj("SearchManager").AddComponent<SearchManager>();
		manager.word_label = Label("Word", manager.gameObject);
		manager.meaning_label = Label("Meaning", manager.gameObject);
		manager.type_label = Label("Type", manager.gameObject);
		manager.order_label = Label("Order", manager.gameObject);
		manager.input_label = Label("Input", manager.gameObject);
		// Back_Btn gets no sprite. The arrow sprites of the two side buttons are stored on the
		// manager.
		Button<SearchBtn>("Back_Btn").sm = manager;
		SearchBtn right = Button<SearchBtn>("Right_Btn");
		right.sm = manager;
		manager.right_sprite = right.gameObject.AddComponent<UISprite>();
		manager.right_sprite.spriteName = "arrow_right";
		SearchBtn left = Button<SearchBtn>("Left_Btn");
		left.sm = manager;
		manager.left_sprite = left.gameObject.AddComponent<UISprite>();
		manager.left_sprite.spriteName = "arrow_left";
	}

	static void BuildTutor()
	{
		Transition();
		TutorManager manager = Obj("TutorManager").AddComponent<TutorManager>();
		// The local helper links each TutorBtn to the manager and returns its GameObject, so the
		// navigation buttons can be stored in one step.
		GameObject button(string name, GameObject parent = null)
		{
			TutorBtn b = Button<TutorBtn>(name, parent);
			b.TManager = manager;
			return b.gameObject;
		}
		manager.HomeBtn = button("Home_Btn");
		manager.List_Btn = button("List_Btn");
		manager.Right_Btn = button("Right_Btn");
		manager.Left_Btn = button("Left_Btn");
		manager.SelectionZone = Obj("SelectionZone");
		// The same six names as in the Category scene are used, parented under SelectionZone.
		foreach (string name in CategoryButtons)
			button(name, manager.SelectionZone);
		// The page sprite starts with an empty sprite name.
		manager.PageObject = Sprite("Page", null);
		// The single tutor atlas lists InfoScene_UIWordTutor0001 to InfoScene_UIWordTutor0060,
		// with no suffix.
		manager.TutorAtlas = new List<UIAtlas> { PageAtlas("TutorAtlas", "InfoScene_UIWordTutor", 60, "") };
	}

	static void BuildInstruction()
	{
		Transition();
		InstructionManager manager = Obj("InstructionManager").AddComponent<InstructionManager>();
		GameObject button(string name, GameObject parent = null)
		{
			InstructionBtn b = Button<InstructionBtn>(name, parent);
			b.IManager = manager;
			return b.gameObject;
		}
		manager.HomeBtn = button("Home_Btn");
		manager.List_Btn = button("List_Btn");
		manager.Right_Btn = button("Right_Btn");
		manager.Left_Btn = button("Left_Btn");
		manager.Eng_Btn = button("Eng_Btn").AddComponent<UIImageButton>();
		manager.Thai_Btn = button("Thai_Btn").AddComponent<UIImageButton>();
		manager.SelectionZone = Obj("SelectionZone");
		foreach (string name in new[] { "Intro_Select", "Menu_Select", "Fix_Select", "Plug_Select", "Punch_Select" })
			button(name, manager.SelectionZone);
		// Index 0 lists Instruction0001 to Instruction0016, and index 1 lists the same pages with
		// "E" appended, for example Instruction0003E.
		manager.InstructionAtlas = new List<UIAtlas>
		{
			PageAtlas("InstructionAtlas", "Instruction", 16, ""),
			PageAtlas("InstructionAtlasE", "Instruction", 16, "E")
		};
		// Its Start does not show the list: the scene opens on it.
		manager.PageObject = Sprite("Page", null, "Instruction0001");
		// The atlas is set to index 0 so that the first page name, Instruction0001, is one the
		// atlas lists.
		manager.PageObject.atlas = manager.InstructionAtlas[0];
		// Because these three are inactive, Program.Find and Program.Screen skip them until the
		// manager turns them on.
		manager.List_Btn.SetActive(false);
		manager.Right_Btn.SetActive(false);
		manager.Left_Btn.SetActive(false);
	}

	// An atlas listing the pages prefix + 0001.. + suffix.
	static UIAtlas PageAtlas(string name, string prefix, int count, string suffix)
	{
		// Page numbers are zero-padded to four digits: prefix "Instruction", i = 12 and suffix "E"
		// give "Instruction0012E". A count of 0 leaves the sprite list empty.
		UIAtlas atlas = Obj(name).AddComponent<UIAtlas>();
		for (int i = 1; i <= count; i++)
			atlas.spriteList.Add(new UIAtlas.Sprite { name = prefix + i.ToString("0000") + suffix });
		return atlas;
	}
}
