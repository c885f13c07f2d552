// The host's scenes: each is built in code with the objects, components, field links and clips
// that its scripts use, named as the scripts look them up (the Unity scenes are not part of src/).
// Build(name) calls the method "Build" + name; each scene's builder may stand in its own file.
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	public static void Build(string name)
	{
		MethodInfo build = typeof(Scenes).GetMethod("Build" + name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
		if (build == null) { Debug.Log("no scene " + name); return; }
		build.Invoke(null, null);
	}

	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	public static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel label = Obj(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	public static UISprite Sprite(string name, GameObject parent, string spriteName = "")
	{
		UISprite sprite = Obj(name, parent).AddComponent<UISprite>();
		sprite.spriteName = spriteName;
		return sprite;
	}

	public static tk2dTextMesh Text(string name, GameObject parent, string text = "")
	{
		tk2dTextMesh mesh = Obj(name, parent).AddComponent<tk2dTextMesh>();
		mesh.text = text;
		return mesh;
	}

	// An object that takes clicks (an enabled collider).
	public static GameObject Button(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<BoxCollider2D>();
		return go;
	}

	public static T Button<T>(string name, GameObject parent = null) where T : Component
	{
		return Button(name, parent).AddComponent<T>();
	}

	// A button that calls a manager by name, as the scenes' NGUI buttons do.
	public static GameObject Message(string name, GameObject parent, GameObject target, string functionName)
	{
		GameObject go = Button(name, parent);
		UIButtonMessage message = go.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = functionName;
		return go;
	}

	// Adds a clip; events are pairs of time and function name.
	public static Animation Clip(GameObject go, string clipName, float length, params object[] events)
	{
		Animation animation = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
		var clip = new AnimationClip { name = clipName, length = length };
		for (int i = 0; i + 1 < events.Length; i += 2)
			clip.AddEvent(new AnimationEvent { time = System.Convert.ToSingle(events[i]), functionName = (string)events[i + 1] });
		animation.AddClip(clip, clipName);
		return animation;
	}

	public static SoundManager Sound(GameObject parent = null)
	{
		GameObject go = Obj("SoundManager", parent);
		go.AddComponent<AudioSource>();
		SoundManager sound = go.AddComponent<SoundManager>();
		sound.cameraSound = new AudioClip { name = "camera" };
		sound.clickSound = new AudioClip { name = "click" };
		sound.correctSound = new AudioClip { name = "correct" };
		sound.niceClickSound = new AudioClip { name = "niceClick" };
		sound.schoolBellSound = new AudioClip { name = "schoolBell" };
		sound.wrongSound = new AudioClip { name = "wrong" };
		return sound;
	}

	// The 2D Toolkit camera, which iTween shakes and which turns the pointer into world points.
	public static void Camera2D()
	{
		GameObject camera = Obj("tk2dCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<tk2dCamera>();
	}

	// Its "Change_scene" clip opens the scene, pauses at OnStop, and runs on to AnimationFinish.
	public static SceneTransition Transition()
	{
		GameObject go = Obj("SceneTransition");
		Clip(go, "Change_scene", 1.0f, 0.5f, "OnStop", 1.0f, "AnimationFinish");
		return go.AddComponent<SceneTransition>();
	}

	static void BuildLoading()
	{
		GameObject manager = Obj("LoadManager");
		manager.AddComponent<LoadManager>().ErrorText = Obj("ErrorText", manager);
		GameObject progress = Obj("Progress");
		progress.AddComponent<TextMesh>().text = "0%";
		progress.AddComponent<LoadProgress>();
		Obj("ExitAndroid").AddComponent<ExitAndroid>();
	}

	static void BuildHome()
	{
		SoundManager sound = Sound();
		Transition();
		Label("Version", null).gameObject.AddComponent<Version>();
		Button<HomeBtn>("Start_Btn").sound = sound;
		Button<HomeBtn>("Credit_Btn").sound = sound;
		GameObject music = Button("Music_Btn");
		music.AddComponent<UIImageButton>();
		music.AddComponent<HomeBtn>().sound = sound;
	}

	static void BuildCategory()
	{
		SoundManager sound = Sound();
		Transition();
		foreach (string name in CategoryButtons)
			Button<CategoryBtn>(name).sound = sound;
	}

	// The six category buttons, named as CategoryBtn and TutorBtn look them up.
	static readonly string[] CategoryButtons = { "Actor_Select", "Adj_Select", "Adv_Select", "Neg_Select", "Noun_Select", "Verb_Select" };

	static void BuildCredit() { Transition(); }

	static void BuildLightLoad() { Obj("LightLoadManager").AddComponent<LightLoadManager>(); }
}
