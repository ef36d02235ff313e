// iTween: a small working replacement for the tweening library, written from the calls that the
// scripts make. Each tween is a behaviour on its object, run by the engine's frames. One without a
// loop ends at its target (a punch or a shake back where it began), then sends its "oncomplete"
// message to its "oncompletetarget", else to its own object. Every ease runs linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear, easeInExpo, easeInOutBounce }

	enum Kind { To, Punch, Shake }

	Hashtable args;
	string property;
	Kind kind;
	Vector3 from, to; // for a punch or a shake, to is the amount
	float time, elapsed;
	LoopType loop;

	// Keys are matched without regard to case.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "position", Kind.To);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "rotation", Kind.To);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale", Kind.To);
	public static void PunchPosition(GameObject target, Hashtable args) => Launch(target, args, "position", Kind.Punch);
	public static void PunchScale(GameObject target, Hashtable args) => Launch(target, args, "scale", Kind.Punch);
	public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, args, "position", Kind.Shake);

	// Ends the object's tweens with no message.
	public static void Stop(GameObject target) => Stop(target, null);

	static void Stop(GameObject target, string property)
	{
		foreach (iTween tween in target.components.OfType<iTween>().ToList())
			if (property == null || tween.property == property)
				Destroy(tween);
	}

	// A new tween of a property takes the place of the one running on it.
	static void Launch(GameObject target, Hashtable args, string property, Kind kind)
	{
		Stop(target, property);
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.property = property;
		tween.kind = kind;
		tween.from = tween.value;
		Vector3 start = kind == Kind.To ? tween.from : default;
		tween.to = args["position"] is Vector3 position ? position
			: new Vector3(Number(args, "x", start.x), Number(args, "y", start.y), Number(args, "z", start.z));
		tween.time = Number(args, "time", 1);
		tween.loop = args["looptype"] is LoopType loop ? loop : LoopType.none;
	}

	// Numbers come as int, float or double.
	static float Number(Hashtable args, string key, float otherwise) => args[key] == null ? otherwise : Convert.ToSingle(args[key]);

	Vector3 value
	{
		get => property == "position" ? transform.position : property == "scale" ? transform.localScale : transform.eulerAngles;
		set
		{
			if (property == "position") transform.position = value;
			else if (property == "scale") transform.localScale = value;
			else transform.eulerAngles = value;
		}
	}

	void Update()
	{
		if (!gameObject.components.Contains(this))
			return; // stopped earlier in this frame
		elapsed += Time.deltaTime;
		float t = Math.Min(elapsed / time, 1);
		float fade = 1 - t;
		value = kind == Kind.Punch ? from + to * ((float)Math.Sin(t * Math.PI * 4) * fade)
			: kind == Kind.Shake ? from + to * (UnityEngine.Random.Range(-1f, 1f) * fade)
			: from + (to - from) * t;
		if (t < 1)
			return;
		elapsed = 0;
		if (loop == LoopType.pingPong && kind == Kind.To)
			(from, to) = (to, from);
		if (loop != LoopType.none)
			return;
		Destroy(this);
		if (args["oncomplete"] is string message && message != string.Empty)
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
	}
}
