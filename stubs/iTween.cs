// Stand-in for the iTween plug-in: moves, punches and scales objects over the engine's scaled time.
// A new tween of one kind on an object replaces the running one.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class iTween {
	static readonly Dictionary<(GameObject, string), object> running = new Dictionary<(GameObject, string), object> ();
	static readonly Dictionary<GameObject, Vector3> punchedFrom = new Dictionary<GameObject, Vector3> ();

	public static Hashtable Hash (params object[] args) {
		var hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Vector3 position, float time) {
		Vector3 from = target.transform.position;
		// Moves at an even pace, unlike iTween, whose default ease is easeOutExpo.
		Run (target, "move", 0, time, p => target.transform.position = Lerp (from, position, p));
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Vector3 from = target.transform.localScale;
		// Only delay, time and scale are read; keys such as easetype or oncomplete are ignored,
		// unlike iTween.
		Run (target, "scale", Get (args, "delay"), Get (args, "time"), p => target.transform.localScale = Lerp (from, (Vector3)args["scale"], p));
	}

	// Shakes the object along the given amount, dying away, and leaves it where it was.
	public static void PunchPosition (GameObject target, Hashtable args) {
		if (!punchedFrom.TryGetValue (target, out Vector3 from))
			punchedFrom[target] = from = target.transform.position;
		var amount = new Vector3 (Get (args, "x"), Get (args, "y"), Get (args, "z"));
		Run (target, "punch", 0, Get (args, "time"), p => {
			float s = (float)Math.Sin (p * Math.PI * 4) * (1 - p);
			target.transform.position = Lerp (from, new Vector3 (from.x + amount.x, from.y + amount.y, from.z + amount.z), s);
			if (p >= 1)
				punchedFrom.Remove (target);
		});
	}

	static float Get (Hashtable args, string key) { return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : 0; }

	static Vector3 Lerp (Vector3 a, Vector3 b, float p) {
		if (p >= 1)
			return b;
		return new Vector3 (a.x + (b.x - a.x) * p, a.y + (b.y - a.y) * p, a.z + (b.z - a.z) * p);
	}

	static void Run (GameObject target, string kind, float delay, float time, Action<float> apply) {
		var key = (target, kind);
		var id = new object ();
		running[key] = id;
		float t = -delay;
		Engine.tweens.Add (dt => {
			if (running[key] != id)
				return true;
			t += dt;
			if (t < 0)
				return false;
			apply (t >= time ? 1 : t / time);
			return t >= time;
		});
	}
}
