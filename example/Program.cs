// The host: a console program that plays the Unity player's part. It starts the game on the
// Loading scene, runs frames until Home shows, prints the screen, then reads typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// At 0.05 per frame, one simulated second is 20 frames.
	/// </summary>
	public const float FrameTime = 0.05f;

	public static void Main()
	{
		Start();
		Console.WriteLine(Screen());
		string line;
		// The loop ends when the game stops playing or when input runs out, since ReadLine returns
		// null at end of input.
		while (Application.isPlaying && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			// A failing command only prints its message, and the loop goes on to the next line.
			try { Command(line.Trim()); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
			if (!Application.isPlaying) { Console.WriteLine("(the game has quit)"); break; }
			Console.WriteLine(Screen());
		}
	}

	// Loads the Loading scene and runs it until Home has opened.
	public static void Start()
	{
		// The scene builder is set before the first LoadLevel call.
		Player.buildScene = Scenes.Build;
		Application.LoadLevel("Loading");
		// Frames run until Home loads or 30 simulated seconds (600 frames) pass, then one more
		// second (20 frames) runs either way.
		for (float t = 0; Application.loadedLevelName != "Home" && t < 30; t += FrameTime) Player.Frame(FrameTime);
		Run(1);
	}

	public static void Run(float seconds)
	{
		// The 0.001 margin stops float drift from adding a frame: Run(1) stops after 20 steps even
		// if t adds up to 0.9999999. Run(0) runs no frames.
		for (float t = 0; t < seconds - 0.001f; t += FrameTime) Player.Frame(FrameTime);
	}

	public static void Command(string line)
	{
		// Splitting into at most two parts keeps spaces in the rest: "type big dog" gives rest
		// "big dog".
		string[] words = line.Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "click": Click(rest); break;
			case "drag":
				string[] parts = rest.Split(' ');
				// Invariant culture makes "1.5" parse the same whatever the machine's locale is.
				Drag(parts[0], float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
				break;
			case "type": ((SearchManager)UnityEngine.Object.FindObjectOfType(typeof(SearchManager))).input_label.text = rest; break;
			case "key":
				if (rest != "escape") throw new ArgumentException("only 'key escape'");
				// "key" and "wait" return early and skip the 1.5 s settle: key runs a single
				// frame, and wait runs exactly the time asked.
				Player.PressKey(KeyCode.Escape);
				Player.Frame(FrameTime);
				return;
			case "wait": Run(float.Parse(rest, CultureInfo.InvariantCulture)); return;
			case "load": Application.LoadLevel(rest); break;
			default: throw new ArgumentException("commands: click NAME, drag NAME X Y, type TEXT, key escape, wait SECONDS, load SCENE");
		}
		// click, drag, type and load are each followed by 1.5 s, which is 30 frames.
		Run(1.5f);
	}

	// NAME#N names the Nth active object of that name.
	public static GameObject Find(string name)
	{
		int n = 1;
		int hash = name.LastIndexOf('#');
		// A '#' only counts as a suffix when it is not the first character. "Box_A#2" gives n = 2
		// and name "Box_A", so the first match is skipped. A non-number after '#' throws.
		if (hash > 0) { n = int.Parse(name.Substring(hash + 1)); name = name.Substring(0, hash); }
		GameObject go = Player.scene.Where(o => o.activeInHierarchy && o.name == name).Skip(n - 1).FirstOrDefault();
		if (go == null) throw new ArgumentException("no active object " + name);
		return go;
	}

	public static GameObject Click(string name)
	{
		GameObject go = Find(name);
		Collider2D c = go.GetComponent<Collider2D>();
		// Only objects with an enabled Collider2D can be clicked, the same test Screen uses to
		// print "(button)".
		if (c == null || !c.enabled) throw new ArgumentException(name + " takes no clicks");
		Input.mousePosition = go.transform.position;
		// lastHit is set because handlers such as CategoryBtn.OnClick read the hit transform's
		// name, not their own.
		UICamera.lastHit = new RaycastHit { transform = go.transform };
		// OnClick, OnMouseDown and OnMouseUp are all sent within one frame, with no frame between
		// them.
		go.SendMessage("OnClick");
		go.SendMessage("OnMouseDown");
		go.SendMessage("OnMouseUp");
		return go;
	}

	// Presses on the object, moves the pointer to x, y, and releases.
	public static void Drag(string name, float x, float y)
	{
		GameObject go = Find(name);
		// A frame runs after the press and after the drag, so anything started by each step can
		// update before the next one.
		Input.mousePosition = go.transform.position;
		go.SendMessage("OnMouseDown");
		Player.Frame(FrameTime);
		// x and y become the pointer position, which CharacterBox.moveToPointer passes through the
		// camera's ScreenToWorldPoint.
		Input.mousePosition = new Vector3(x, y, 0);
		go.SendMessage("OnMouseDrag");
		Player.Frame(FrameTime);
		go.SendMessage("OnMouseUp");
	}

	// The scene's name, then each active object's label text or sprite name (or that it is a
	// button), parents before
	// their children, and children from left to right.
	public static string Screen()
	{
		var lines = new System.Collections.Generic.List<string> { "== " + Application.loadedLevelName + " ==" };
		// Only root objects are walked from here. ToArray copies the list before Show recurses
		// into it.
		foreach (GameObject go in Player.scene.Where(o => o.transform.parent == null).ToArray()) Show(go.transform, lines);
		return string.Join(Environment.NewLine, lines);
	}

	static void Show(Transform t, System.Collections.Generic.List<string> lines)
	{
		// An inactive object hides its whole subtree.
		if (!t.gameObject.activeInHierarchy) return;
		string shown = Shown(t.gameObject);
		// Runs of two or more spaces are collapsed to one, and objects with nothing to show add no
		// line.
		if (!string.IsNullOrEmpty(shown)) lines.Add(t.name + ": " + Regex.Replace(shown, "  +", " "));
		// GetComponentsInChildren returns every descendant, so the parent test keeps direct
		// children only. Sorting by local x puts LeftSlot (-26) before RightSlot (26).
		foreach (Transform child in t.GetComponentsInChildren<Transform>().Where(c => c.parent == t).OrderBy(c => c.localPosition.x))
			Show(child, lines);
	}

	static string Shown(GameObject go)
	{
		// The first matching component wins, in this order: UILabel, UISprite, UIImageButton,
		// TextMesh, tk2dTextMesh, tk2dSprite. A label or sprite with alpha 0 falls through to the
		// next check.
		UILabel label = go.GetComponent<UILabel>();
		if (label != null && label.color.a > 0) return label.text;
		UISprite sprite = go.GetComponent<UISprite>();
		if (sprite != null && sprite.color.a > 0) return sprite.spriteName;
		UIImageButton button = go.GetComponent<UIImageButton>();
		if (button != null) return button.normalSprite;
		TextMesh mesh = go.GetComponent<TextMesh>();
		if (mesh != null) return mesh.text;
		tk2dTextMesh text = go.GetComponent<tk2dTextMesh>();
		if (text != null && text.color.a > 0) return text.text;
		tk2dSprite tk2d = go.GetComponent<tk2dSprite>();
		if (tk2d != null && tk2d.color.a > 0) return tk2d.spriteName;
		Collider2D collider = go.GetComponent<Collider2D>();
		return collider != null && collider.enabled ? "(button)" : null;
	}
}
