// Stand-in for iTween, the tween library: a small working replacement with the calls and keys this
// game uses (x, y, z, time, speed, easetype, looptype, islocal). Each tween is a component on its
// target that moves, scales or turns it frame by frame to its exact end value; a new tween of the
// same kind replaces the one running.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutBounce,
		easeInOutBounce,
		easeInExpo
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	static readonly string[] axes = { "x", "y", "z" };
	string kind;
	bool local, paused;
	Vector3 from, to;
	float time;
	int startFrame;
	EaseType ease;
	LoopType loop;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (var i = 0; i < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args, false);

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args, false);

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args, false);

	/// <summary>Turns by the given degrees; with a speed, time is the amount over the speed.</summary>
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, "rotate", args, true);

	public static void Stop(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>())
			End(tween);
	}

	/// <summary>Holds the object's tweens where they are.</summary>
	public static void Pause(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>())
			tween.paused = true;
	}

	static void End(iTween tween)
	{
		tween.enabled = false;
		Destroy(tween);
	}

	static void Launch(GameObject target, string kind, Hashtable args, bool by)
	{
		foreach (var running in target.GetComponents<iTween>().Where(t => t.kind == kind))
			End(running);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.from = tween.to = tween.Value;
		for (var axis = 0; axis < 3; axis++)
			if (args.ContainsKey(axes[axis]))
				tween.to[axis] = (by ? tween.from[axis] : 0f) + Convert.ToSingle(args[axes[axis]]);
		tween.time = args.ContainsKey("speed") ? (tween.to - tween.from).magnitude / Convert.ToSingle(args["speed"])
			: args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		// Without an easetype this stub moves linearly; iTween's default ease is easeOutExpo.
		tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		var looptype = args["looptype"];
		tween.loop = looptype is string ? (LoopType)Enum.Parse(typeof(LoopType), (string)looptype, true) : (LoopType)(looptype ?? LoopType.none);
		tween.startFrame = Engine.frame;
	}

	Vector3 Value
	{
		get => kind == "move" ? (local ? transform.localPosition : transform.position) : kind == "scale" ? transform.localScale : transform.localEulerAngles;
		set
		{
			if (kind == "scale")
				transform.localScale = value;
			else if (kind == "rotate")
				transform.localEulerAngles = value;
			else if (local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Update()
	{
		if (paused)
		{
			startFrame++;
			return;
		}
		var elapsed = (Engine.frame - startFrame) / (double)Engine.FramesPerSecond;
		var done = elapsed >= time - 0.0001;
		var eased = done ? 1f : Eased((float)(elapsed / time));
		var now = Value;
		for (var axis = 0; axis < 3; axis++)
			if (from[axis] != to[axis])
				now[axis] = done ? to[axis] : from[axis] + (to[axis] - from[axis]) * eased;
		Value = now;
		if (!done)
			return;
		if (loop == LoopType.none)
			End(this);
		else if (loop == LoopType.pingPong)
			(from, to) = (to, from);
		startFrame = Engine.frame;
	}

	float Eased(float t)
	{
		switch (ease)
		{
			case EaseType.easeOutBounce:
				return Bounce(t);
			case EaseType.easeInOutBounce:
				return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
			case EaseType.easeInExpo:
				return (float)Math.Pow(2, 10 * (t - 1));
			default:
				return t;
		}
	}

	static float Bounce(float t)
	{
		const float n = 7.5625f, d = 2.75f;
		if (t < 1f / d)
			return n * t * t;
		if (t < 2f / d)
			return n * (t -= 1.5f / d) * t + 0.75f;
		if (t < 2.5f / d)
			return n * (t -= 2.25f / d) * t + 0.9375f;
		return n * (t -= 2.625f / d) * t + 0.984375f;
	}
}
