// Stand-in for the iTween tweening plug-in: a small working replacement. Tweens move, scale and
// turn objects over game time (Time.deltaTime), loop or ping-pong, and at the end of a
// non-looping tween send their oncomplete by SendMessage. Keys are read case-insensitively. End
// values, durations, loops and callbacks are exact; every ease type is played as linear. A tween
// asked for again with the same end, time and loop keeps running; any other replaces it.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeInOutBack, easeOutBounce, easeInCirc, easeInOutBounce, easeInOutElastic }

	public enum LoopType { none, loop, pingPong }

	internal static readonly List<iTween> running = new List<iTween>();
	static readonly System.Random random = new System.Random();

	readonly GameObject target;
	readonly string kind;
	Vector3 from, to;
	float duration, elapsed;
	LoopType loop;
	string oncomplete;
	GameObject oncompletetarget;
	int frame;

	iTween(GameObject target, string kind, Vector3 from, Vector3 to, Hashtable args)
	{
		this.target = target;
		this.kind = kind;
		this.from = from;
		this.to = to;
		duration = args.ContainsKey("time") ? Number(args["time"]) : args.ContainsKey("speed") ? (to - from).magnitude / Number(args["speed"]) : 1f;
		loop = args["loopType"] is LoopType type ? type : LoopType.none;
		oncomplete = args["oncomplete"] as string;
		oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
		frame = Host.frame;
		if (running.Exists(t => t.target == target && t.kind == kind && t.to.Equals(to) && t.duration == duration && t.loop == loop)) return;
		running.RemoveAll(t => t.target == target && t.kind == kind);
		running.Add(this);
	}

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.position;
		Vector3 to = args["position"] is Vector3 position ? position : Axes(from, args, false);
		new iTween(target, "move", from, to, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.localScale;
		new iTween(target, "scale", from, Axes(from, args, false), args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.localEulerAngles;
		new iTween(target, "rotate", from, Axes(from, args, false), args);
	}

	public static void RotateBy(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.localEulerAngles;
		new iTween(target, "rotate", from, Axes(from, args, true), args);
	}

	/// <summary>Swings the scale out by the amounts and back; it ends at the scale it began with.</summary>
	public static void PunchScale(GameObject target, Hashtable args)
	{
		new iTween(target, "punchscale", target.transform.localScale, Axes(Vector3.zero, args, true), args);
	}

	/// <summary>Shakes the rotation by up to the amounts, dying away; it ends at the rotation it began with.</summary>
	public static void ShakeRotation(GameObject target, Hashtable args)
	{
		new iTween(target, "shakerotation", target.transform.localEulerAngles, Axes(Vector3.zero, args, true), args);
	}

	public static void Stop(GameObject target)
	{
		running.RemoveAll(t => t.target == target);
	}

	static float Number(object value) => Convert.ToSingle(value);

	static Vector3 Axes(Vector3 start, Hashtable args, bool relative)
	{
		Vector3 v = start;
		if (args.ContainsKey("x")) v.x = (relative ? start.x : 0f) + Number(args["x"]);
		if (args.ContainsKey("y")) v.y = (relative ? start.y : 0f) + Number(args["y"]);
		if (args.ContainsKey("z")) v.z = (relative ? start.z : 0f) + Number(args["z"]);
		return v;
	}

	/// <summary>Advances every tween by one frame; a tween made during a frame begins on the next.</summary>
	internal static void Advance()
	{
		foreach (iTween tween in running.ToArray())
		{
			if (!running.Contains(tween)) continue;
			if (tween.target == null)
			{
				running.Remove(tween);
				continue;
			}
			if (!tween.target.activeInHierarchy || tween.frame == Host.frame) continue;
			tween.elapsed += Time.deltaTime;
			float p = tween.elapsed >= tween.duration - 1e-5f ? 1f : tween.elapsed / tween.duration;
			tween.Apply(p);
			if (p < 1f) continue;
			if (tween.loop != LoopType.none)
			{
				tween.elapsed = 0f;
				if (tween.loop == LoopType.pingPong && tween.kind != "punchscale" && tween.kind != "shakerotation")
					(tween.from, tween.to) = (tween.to, tween.from);
				continue;
			}
			running.Remove(tween);
			if (!string.IsNullOrEmpty(tween.oncomplete) && tween.oncompletetarget != null) tween.oncompletetarget.SendMessage(tween.oncomplete);
		}
	}

	void Apply(float p)
	{
		Transform t = target.transform;
		Vector3 at = p >= 1f ? to : Vector3.Lerp(from, to, p);
		switch (kind)
		{
			case "move":
				t.position = at;
				break;
			case "scale":
				t.localScale = at;
				break;
			case "rotate":
				t.localEulerAngles = at;
				break;
			case "punchscale":
				t.localScale = from + to * ((float)Math.Sin(p * Math.PI * 3.0) * (1f - p));
				break;
			case "shakerotation":
				float fade = (1f - p) * (float)(random.NextDouble() * 2.0 - 1.0);
				t.localEulerAngles = from + to * fade;
				break;
		}
	}
}
