// Replacement for the iTween tweening plug-in, written for this game from its callers (not iTween):
// MoveTo, RotateTo, ScaleTo and ShakePosition over a time or at a speed, after a delay, with three
// eases and two loops; on arrival "oncomplete" is sent by name. Each tween is a component on the
// tweened object, advanced by the engine stand-in's frames; a new tween of the same kind replaces
// the one running.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutElastic }
	public enum LoopType { loop, pingPong }

	static readonly System.Random random = new System.Random();
	string kind;
	Hashtable args;
	Vector3 from, to;
	float duration, delay, elapsed;
	bool running, paused;

	/// <summary>The argument table; keys are read without regard to case.</summary>
	public static Hashtable Hash(params object[] pairs)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
	public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, "shake", args);

	/// <summary>Ends the object's tweens without their oncomplete.</summary>
	public static void Stop(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>()) Destroy(tween);
	}

	public static void Pause(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>()) tween.paused = true;
	}

	public static void Resume(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>()) tween.paused = false;
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (var tween in target.GetComponents<iTween>())
			if (tween.kind == kind) Destroy(tween);
		var added = target.AddComponent<iTween>();
		added.kind = kind;
		added.args = args;
		added.delay = Number("delay", args, 0);
	}

	static float Number(string key, Hashtable args, float otherwise) => args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;

	Vector3 Value
	{
		get => kind == "move" ? transform.position : kind == "rotate" ? transform.localEulerAngles : kind == "scale" ? transform.localScale : transform.localPosition;
		set
		{
			if (kind == "move") transform.position = value;
			else if (kind == "rotate") transform.localEulerAngles = value;
			else if (kind == "scale") transform.localScale = value;
			else transform.localPosition = value;
		}
	}

	/// <summary>
	/// Takes the start value once the delay is over. A shake's x and y are amounts around where the
	/// object stands; the others' x, y, z and position are targets, other axes kept. As in iTween, a
	/// speed in units or degrees a second rules where it is given, else the time, else 1 s.
	/// </summary>
	void Begin()
	{
		running = true;
		from = Value;
		to = kind == "shake" ? Vector3.zero : args.Contains("position") ? (Vector3)args["position"] : from;
		to = new Vector3(Number("x", args, to.x), Number("y", args, to.y), Number("z", args, to.z));
		float speed = Number("speed", args, 0);
		duration = speed <= 0 || kind == "shake" ? Number("time", args, 1) : (to - from).magnitude / speed;
	}

	void LateUpdate()
	{
		if (paused) return;
		if (delay > 1e-4f)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (!running) Begin();
		elapsed += Time.deltaTime;
		bool arrived = elapsed + 1e-4f >= duration;
		float t = arrived ? 1 : elapsed / duration;
		if (kind == "shake")
			Value = arrived ? from : from + new Vector3(Jitter(to.x), Jitter(to.y), Jitter(to.z));
		else
			Value = from + (to - from) * Ease(t);
		if (!arrived) return;
		if (args.Contains("looptype"))
		{
			elapsed = 0;
			if ((LoopType)args["looptype"] == LoopType.pingPong) (from, to) = (to, from);
			return;
		}
		Destroy(this);
		var message = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(message)) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
	}

	static float Jitter(float amount) => (float)(random.NextDouble() * 2 - 1) * amount;

	float Ease(float t)
	{
		var ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		if (ease == EaseType.easeOutSine) return Mathf.Sin(t * Mathf.PI / 2);
		if (ease == EaseType.easeOutElastic && t < 1) return (float)Math.Pow(2, -10 * t) * Mathf.Sin((t * 10 - 0.75f) * 2 * Mathf.PI / 3) + 1;
		return t;
	}
}
