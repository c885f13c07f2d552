// Stand-in for iTween (Bob Berkebile's tweening library; not its code): MoveTo, ScaleTo,
// RotateTo and ShakePosition move linearly to the end value over their time, then send
// onComplete to onCompleteTarget. A new tween of the same kind on an object replaces the old.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	class Tween
	{
		public GameObject target;
		public string kind;
		public Vector3 from, to, amount;
		public float time, elapsed;
		public Action<Vector3> set;
		public string onComplete;
		public GameObject onCompleteTarget;
	}

	static readonly List<Tween> tweens = new List<Tween>();
	static readonly System.Random shake = new System.Random();

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		// An odd trailing argument is dropped here without a word, unlike iTween, which logs an
		// error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		add(target, "move", t.position, (Vector3)args["position"], v => t.position = v, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		add(target, "scale", t.localScale, (Vector3)args["scale"], v => t.localScale = v, args);
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time)
	{
		Transform t = target.transform;
		add(target, "rotate", t.eulerAngles, rotation, v => t.eulerAngles = v, Hash("time", time));
	}

	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		Transform t = target.transform;
		add(target, "shake", t.position, t.position, v => t.position = v, Hash("time", time)).amount = amount;
	}

	static Tween add(GameObject target, string kind, Vector3 from, Vector3 to, Action<Vector3> set, Hashtable args)
	{
		tweens.RemoveAll(tw => tw.target == target && tw.kind == kind);
		var tween = new Tween {
			target = target, kind = kind, from = from, to = to, set = set,
			time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f,
			onComplete = args["onComplete"] as string,
			onCompleteTarget = args["onCompleteTarget"] as GameObject
		};
		tweens.Add(tween);
		return tween;
	}

	internal static void step(float deltaTime)
	{
		foreach (Tween tw in tweens.ToArray())
		{
			if (tw.target == null) { tweens.Remove(tw); continue; }
			tw.elapsed += deltaTime;
			float k = tw.time <= 0 ? 1 : Math.Min(1, tw.elapsed / tw.time);
			// Only x and y are jittered, so amount.z is ignored here, unlike iTween, which shakes
			// z as well.
			Vector3 jitter = new Vector3(tw.amount.x * (float)(shake.NextDouble() * 2 - 1), tw.amount.y * (float)(shake.NextDouble() * 2 - 1));
			tw.set(k < 1 && tw.kind == "shake" ? tw.from + jitter * (1 - k) : Vector3.Lerp(tw.from, tw.to, k));
			if (k < 1) continue;
			tweens.Remove(tw);
			if (tw.onComplete != null) (tw.onCompleteTarget ?? tw.target).SendMessage(tw.onComplete);
		}
	}
}
