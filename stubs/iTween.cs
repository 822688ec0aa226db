// Stand-in for iTween and its path editor's iTweenPath, which no registry serves: each tween is a
// component on the tweened object that moves, turns or scales it over simulated time, with delay,
// loop and pingPong. Every ease type runs linearly; the end value and the time are kept.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce, easeOutBack, easeInBack, easeOutElastic, easeInOutBack, easeInOutBounce }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	float time, delay;
	double elapsed;
	bool paused, begun, local;
	LoopType loop;
	Vector3 from, to;
	Vector3[] path;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
	/// <summary>Jitters the scale around the one it started from, by up to x and y.</summary>
	public static void ShakeScale(GameObject target, Hashtable args) => Launch(target, "shake", args);

	public static void Pause(GameObject target) { foreach (var tween in Tweens(target)) tween.paused = true; }
	public static void Resume(GameObject target) { foreach (var tween in Tweens(target)) tween.paused = false; }
	public static void Stop(GameObject target) { foreach (var tween in Tweens(target)) Destroy(tween); }

	static iTween[] Tweens(GameObject target) => target.components.OfType<iTween>().Where(t => !t.doomed).ToArray();

	/// <summary>A new tween replaces the object's tween of the same kind, paused or not.</summary>
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (var old in Tweens(target).Where(t => t.kind == kind)) Destroy(old);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = tween.Number("time", 1);
		tween.delay = tween.Number("delay", 0);
		tween.loop = args["looptype"] is LoopType loop ? loop : LoopType.none;
	}

	float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	Vector3 Value
	{
		get => kind == "move" ? (local ? transform.localPosition : transform.position)
			: kind == "rotate" ? new Vector3(0, 0, transform.angle) : transform.localScale;
		set
		{
			if (kind == "rotate") transform.angle = value.z;
			else if (kind != "move") transform.localScale = value;
			else if (local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		if (paused) return;
		elapsed += Engine.deltaTime;
		if (elapsed < delay - 1e-6) return;
		if (!begun)
		{
			// Start values are taken when the delay ends; a missing axis keeps its value.
			begun = true;
			local = args["islocal"] is bool islocal && islocal;
			from = Value;
			to = kind == "shake" ? from : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
			path = args["path"] as Vector3[];
		}
		float t = time <= 0 ? 1 : (float)((elapsed - delay) / time);
		if (loop == LoopType.none && t >= 1 - 1e-4f)
		{
			Value = At(1);
			Destroy(this);
			return;
		}
		if (loop == LoopType.loop) t %= 1;
		if (loop == LoopType.pingPong) t = 1 - Math.Abs(t % 2 - 1);
		Value = At(t);
	}

	Vector3 At(float t)
	{
		if (kind == "shake")
			return from + new Vector3(Number("x", 0), Number("y", 0)) * ((1 - t) * (Engine.frame % 2 == 0 ? 1 : -1));
		if (path == null) return Vector3.Lerp(from, to, t);
		// Through the nodes in order, from where the object stood.
		var nodes = path.Prepend(from).ToArray();
		float along = t * path.Length;
		int i = Math.Min((int)along, path.Length - 1);
		return Vector3.Lerp(nodes[i], nodes[i + 1], along - i);
	}
}

public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public Vector3[] nodes;

	/// <summary>The nodes of the path of that name in the scene.</summary>
	public static Vector3[] GetPath(string requestedName) => Engine.Live<iTweenPath>().First(p => p.pathName == requestedName).nodes;
}
