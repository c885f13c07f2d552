// Stand-in for Unity 4's UnityEngine (not Unity's code): animation, sound, 2D colliders,
// text mesh, camera and WWW, as plain state that the game's scripts drive.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length;
		internal List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent e) { events.Add(e); }
	}

	public class AnimationState
	{
		public AnimationClip clip;
		public float time;
		public float speed = 1;
		public bool enabled;
		internal float last;
		public string name { get { return clip.name; } }
		public float length { get { return clip.length; } }
	}

	// A playing state's time moves by speed x deltaTime each frame; each clip event that it passes
	// is sent to the GameObject as a message; it stops at the clip's length.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { clip = clip };
			if (this.clip == null) this.clip = clip;
		}

		// A copy (Instantiate) plays its own states.
		internal void copyStates()
		{
			var old = states;
			states = new Dictionary<string, AnimationState>();
			foreach (var pair in old) states[pair.Key] = new AnimationState { clip = pair.Value.clip, speed = pair.Value.speed };
		}

		public AnimationState this[string name] { get { return states[name]; } }

		public bool Play() { return Play(clip.name); }

		public bool Play(string name)
		{
			foreach (AnimationState s in states.Values)
				if (s.name != name) s.enabled = false;
			AnimationState state = states[name];
			if (!state.enabled)
			{
				if (state.time >= state.length) state.time = 0;
				state.enabled = true;
				state.last = state.time - 0.0001f;
			}
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0; }
		}

		internal void step(float deltaTime)
		{
			foreach (AnimationState s in states.Values.ToArray())
			{
				if (!s.enabled) continue;
				float from = s.last;
				s.time = Math.Min(s.time + s.speed * deltaTime, s.length);
				s.last = s.time;
				foreach (AnimationEvent e in s.clip.events)
					if (e.time > from && e.time <= s.time) gameObject.SendMessage(e.functionName);
				if (s.time >= s.length) s.enabled = false;
			}
		}
	}

	public class Animator : Behaviour
	{
		public string state;
		public void Play(string stateName) { state = stateName; }
	}

	public class AudioClip : Object { }

	// The stand-in's speaker: a played sound shows as a line "sound: NAME".
	public class AudioSource : Behaviour
	{
		public bool mute;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Console.WriteLine("sound: " + clip.name); }
	}

	public class Collider2D : Behaviour
	{
		internal virtual bool contains(Vector2 point) { return false; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		internal override bool contains(Vector2 p)
		{
			Vector3 c = transform.position;
			return Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.y - c.y) <= size.y / 2;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override bool contains(Vector2 p)
		{
			Vector3 c = transform.position;
			return (p.x - c.x) * (p.x - c.x) + (p.y - c.y) * (p.y - c.y) <= radius * radius;
		}
	}

	public static class Physics2D
	{
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			return Player.scene.Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components.OfType<Collider2D>())
				.Where(c => c.enabled && c.contains(point)).ToArray();
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	// Screen and world are the same here.
	public class Camera : Behaviour
	{
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	// Reads a local file at once.
	public class WWW
	{
		public string text { get; private set; }
		public bool isDone { get { return true; } }
		public float progress { get { return 1; } }

		public WWW(string url)
		{
			text = File.ReadAllText(url.StartsWith("file://") ? url.Substring(7) : url);
		}
	}
}
