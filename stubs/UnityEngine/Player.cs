// Stand-in for the Unity player's loop (not Unity API): what the host calls to run the game.
// Frame(dt) runs one frame: Start, Update, coroutines, animations and iTween, then a pending
// LoadLevel, which clears the scene but for objects kept by DontDestroyOnLoad and asks the host
// (buildScene) to build the named scene; its objects get Awake once it is built.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Player
	{
		public static Action<string> buildScene;
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static string pendingLevel;
		static bool building;
		static int frame;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wakeAt;
			public int frame;
		}

		public static void Frame(float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour mb in live())
				if (!mb.started) { mb.started = true; invoke(mb, "Start", null); }
			foreach (MonoBehaviour mb in live())
				if (mb.started) invoke(mb, "Update", null);
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner.gameObject.activeInHierarchy || r.owner.destroyed) routines.Remove(r);
				else if (Time.time >= r.wakeAt && r.frame < frame) resume(r);
			}
			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Animation a in go.components.OfType<Animation>().ToArray()) a.step(deltaTime);
			iTween.step(deltaTime);
			Input.keysDown.Clear();
			if (pendingLevel != null) load();
		}

		static IEnumerable<MonoBehaviour> live()
		{
			foreach (GameObject go in scene.ToArray())
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
					if (go.activeInHierarchy && mb.enabled && !mb.destroyed) yield return mb;
		}

		static void load()
		{
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in scene.ToArray())
				if (go.transform.parent == null && !go.keep) Object.Destroy(go);
			Application.loadedLevelName = name;
			building = true;
			try { buildScene(name); }
			finally { building = false; }
			foreach (GameObject go in scene.ToArray()) awake(go);
		}

		// A prefab is kept out of the scene: no messages, not found, not shown; its copies are live.
		public static void MakePrefab(GameObject go)
		{
			go.prefab = true;
			scene.Remove(go);
			foreach (Transform child in go.transform.children) MakePrefab(child.gameObject);
		}

		public static void PressKey(KeyCode key) { Input.keysDown.Add(key); }

		internal static void awake(GameObject go)
		{
			if (building || go.prefab || !go.activeInHierarchy) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
				if (!mb.awoken) { mb.awoken = true; invoke(mb, "Awake", null); }
			foreach (Transform child in go.transform.children.ToArray()) awake(child.gameObject);
		}

		internal static Coroutine startCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			resume(r);
			return new Coroutine();
		}

		static void resume(Routine r)
		{
			if (!r.body.MoveNext()) { routines.Remove(r); return; }
			var wait = r.body.Current as WaitForSeconds;
			r.wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
		}

		// Messages reach private methods by name, with the value when the method takes one.
		internal static void invoke(Component c, string name, object value)
		{
			Type type = c.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo[] found))
			{
				var list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1));
				methods[(type, name)] = found = list.ToArray();
			}
			MethodInfo method = found.FirstOrDefault(m => m.GetParameters().Length == (value == null ? 0 : 1)) ?? found.FirstOrDefault();
			if (method == null) return;
			object result;
			try { result = method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator routine) startCoroutine((MonoBehaviour)c, routine);
		}
	}
}
