// Stand-in for the iTween tweening library: MoveTo, ScaleTo and RotateTo, each a behaviour on the tweened object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInBack,
		easeOutBack,
		easeInOutBack,
		easeInBounce,
		easeInOutBounce,
		easeOutSine,
		easeOutElastic
	}

	public enum LoopType
	{
		none,
		pingPong
	}

	string kind;
	Hashtable args;
	float waited;
	float runTime;
	float duration;
	bool running;
	bool stopped;
	Vector3 from;
	Vector3 to;

	/// <summary>
	/// Keys are matched without regard to case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		// An odd trailing argument is dropped here without a word; iTween's Hash logs an error and
		// returns null instead.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "position", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotation", args);
	}

	public static void Stop(GameObject target)
	{
		foreach (Component component in target.components.ToArray())
		{
			if (component is iTween)
			{
				((iTween)component).Halt();
			}
		}
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	void Halt()
	{
		stopped = true;
		Destroy(this);
	}

	float Number(string key, float fallback)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	bool Local
	{
		get { return args["islocal"] is bool && (bool)args["islocal"]; }
	}

	Vector3 Value
	{
		get
		{
			if (kind == "position")
			{
				return Local ? transform.localPosition : transform.position;
			}
			return kind == "scale" ? transform.localScale : transform.eulerAngles;
		}
		set
		{
			if (kind == "position" && Local)
			{
				transform.localPosition = value;
			}
			else if (kind == "position")
			{
				transform.position = value;
			}
			else if (kind == "scale")
			{
				transform.localScale = value;
			}
			else
			{
				// This stub ignores islocal for rotation; iTween's RotateTo turns localEulerAngles
				// when it is true.
				transform.eulerAngles = value;
			}
		}
	}

	/// <summary>
	/// Start values are read when the delay is over; the tween then takes over from running tweens
	/// of its kind on this object.
	/// </summary>
	void Begin()
	{
		running = true;
		foreach (Component component in gameObject.components.ToArray())
		{
			iTween other = component as iTween;
			if (other != null && other != this && other.running && !other.stopped && other.kind == kind)
			{
				other.Halt();
			}
		}
		from = Value;
		// This stub reads only a Vector3 as the target; iTween also accepts a Transform here.
		to = args[kind] is Vector3 ? (Vector3)args[kind] : from;
		to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
		Vector3 span = to - from;
		float distance = (float)Math.Sqrt(span.x * span.x + span.y * span.y + span.z * span.z);
		float speed = Number("speed", 0f);
		duration = speed > 0f ? distance / speed : Number("time", 1f);
	}

	void Update()
	{
		if (stopped)
		{
			return;
		}
		if (!running)
		{
			if (waited + 0.001f < Number("delay", 0f))
			{
				waited += Time.deltaTime;
				return;
			}
			Begin();
		}
		runTime += Time.deltaTime;
		float progress = duration > 0f ? runTime / duration : 1f;
		if (args["looptype"] is LoopType && (LoopType)args["looptype"] == LoopType.pingPong)
		{
			int leg = (int)Math.Floor(progress);
			float part = progress - leg;
			Value = from + (to - from) * Ease(leg % 2 == 0 ? part : 1f - part);
			return;
		}
		if (progress < 1f)
		{
			Value = from + (to - from) * Ease(progress);
			return;
		}
		Value = to;
		Halt();
		if (args.Contains("oncomplete"))
		{
			GameObject receiver = args["oncompletetarget"] as GameObject ?? gameObject;
			// This stub never passes oncompleteparams; iTween sends it along with the message.
			receiver.SendMessage((string)args["oncomplete"]);
		}
	}

	float Ease(float t)
	{
		EaseType ease = args["easetype"] is EaseType ? (EaseType)args["easetype"] : EaseType.linear;
		const float back = 1.70158f;
		switch (ease)
		{
			case EaseType.easeInBack:
				return t * t * ((back + 1f) * t - back);
			case EaseType.easeOutBack:
				t -= 1f;
				return t * t * ((back + 1f) * t + back) + 1f;
			case EaseType.easeInOutBack:
				const float wide = back * 1.525f;
				t *= 2f;
				if (t < 1f)
				{
					return 0.5f * t * t * ((wide + 1f) * t - wide);
				}
				t -= 2f;
				return 0.5f * (t * t * ((wide + 1f) * t + wide) + 2f);
			case EaseType.easeInBounce:
				return 1f - Bounce(1f - t);
			case EaseType.easeInOutBounce:
				return t < 0.5f ? 0.5f - 0.5f * Bounce(1f - 2f * t) : 0.5f + 0.5f * Bounce(2f * t - 1f);
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutElastic:
				const float period = 0.3f;
				return t <= 0f ? 0f : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - period / 4f) * 2 * Math.PI / period) + 1);
			default:
				return t;
		}
	}

	/// <summary>
	/// The ease-out bounce: four arcs, each lower than the one before.
	/// </summary>
	static float Bounce(float t)
	{
		const float k = 7.5625f;
		if (t < 1f / 2.75f)
		{
			return k * t * t;
		}
		if (t < 2f / 2.75f)
		{
			t -= 1.5f / 2.75f;
			return k * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f)
		{
			t -= 2.25f / 2.75f;
			return k * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return k * t * t + 0.984375f;
	}
}
