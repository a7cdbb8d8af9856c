// Stand-in for the iTween tweening library. Each tween is an iTween component on the tweened object
// that moves, turns or scales it a little each frame along its ease curve, then sends its oncomplete
// message. A new tween of the same kind on an object replaces the running one, and one identical to
// the running one is dropped; a replaced or stopped tween never sends its oncomplete.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutSpring, easeInOutCubic, easeOutBounce, easeInOutBounce, easeOutBack, easeInOutBack }

	public enum LoopType { none, loop }

	enum Kind { Move, Rotate, Scale }

	Kind kind;
	Hashtable args;
	bool running = true, paused, begun;
	float delay, duration, elapsed;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Keys x and y; islocal moves the local position.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Move, args);
	}

	/// <summary>Key z, in degrees.</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Rotate, args);
	}

	/// <summary>Keys x and y.</summary>
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Scale, args);
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.Halt();
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.paused = true;
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.paused = false;
	}

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			if (!tween.running || tween.kind != kind)
				continue;
			if (Same(tween.args, args))
				return;
			tween.Halt();
		}
		iTween added = target.AddComponent<iTween>();
		added.kind = kind;
		added.args = args;
		added.delay = Number(args, "delay", 0f);
		added.duration = Number(args, "time", 1f);
	}

	static bool Same(Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count)
			return false;
		foreach (DictionaryEntry entry in a)
			if (!b.ContainsKey(entry.Key) || !Equals(entry.Value, b[entry.Key]))
				return false;
		return true;
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	void Halt()
	{
		running = false;
		Destroy(this);
	}

	Vector3 Value
	{
		get
		{
			if (kind == Kind.Rotate)
				return transform.eulerAngles;
			if (kind == Kind.Scale)
				return transform.localScale;
			return Equals(args["islocal"], true) ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == Kind.Rotate)
				transform.eulerAngles = value;
			else if (kind == Kind.Scale)
				transform.localScale = value;
			else if (Equals(args["islocal"], true))
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Update()
	{
		if (!running || paused)
			return;
		if (delay > 0.0001f)
		{
			delay -= Engine.FrameTime;
			return;
		}
		if (!begun)
		{
			begun = true;
			from = Value;
			to = new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
		}
		elapsed += Engine.FrameTime;
		if (elapsed < duration - 0.0001f)
		{
			float eased = Ease(args["easetype"] is EaseType ease ? ease : EaseType.linear, elapsed / duration);
			Value = new Vector3(from.x + (to.x - from.x) * eased, from.y + (to.y - from.y) * eased, from.z + (to.z - from.z) * eased);
			return;
		}
		Value = to;
		if (Equals(args["looptype"], LoopType.loop))
		{
			elapsed = 0f;
			return;
		}
		Halt();
		if (args["oncomplete"] is string message)
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message, args["oncompleteparams"]);
	}

	/// <summary>Share of the way from the start value to the end value at t, from 0 to 1.</summary>
	static float Ease(EaseType ease, float t)
	{
		switch (ease)
		{
			case EaseType.spring:
				return 1f - (float)(Math.Cos(t * Math.PI * 4.5) * Math.Exp(-6.0 * t));
			case EaseType.easeOutSpring:
				return 1f - (float)(Math.Cos(t * Math.PI * 2.5) * Math.Exp(-8.0 * t));
			case EaseType.easeInOutCubic:
				return t < 0.5f ? 4f * t * t * t : 1f - (float)Math.Pow(2f - 2f * t, 3) / 2f;
			case EaseType.easeOutBounce:
				return Bounce(t);
			case EaseType.easeInOutBounce:
				return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
			case EaseType.easeOutBack:
				return 1f + 2.70158f * (t - 1f) * (t - 1f) * (t - 1f) + 1.70158f * (t - 1f) * (t - 1f);
			case EaseType.easeInOutBack:
				return t < 0.5f ? 2f * t * t * (7.189819f * t - 2.5949095f) : 1f + 2f * (t - 1f) * (t - 1f) * (7.189819f * (t - 1f) + 2.5949095f);
			default:
				return t;
		}
	}

	/// <summary>A ball dropped from the start that bounces three times, lower each time, onto the end value.</summary>
	static float Bounce(float t)
	{
		if (t < 1f / 2.75f)
			return 7.5625f * t * t;
		if (t < 2f / 2.75f)
			return 7.5625f * (t - 1.5f / 2.75f) * (t - 1.5f / 2.75f) + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t - 2.25f / 2.75f) * (t - 2.25f / 2.75f) + 0.9375f;
		return 7.5625f * (t - 2.625f / 2.75f) * (t - 2.625f / 2.75f) + 0.984375f;
	}
}
