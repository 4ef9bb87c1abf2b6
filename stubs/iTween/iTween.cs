// Stand-in for the iTween library: a tween is a component on its object that waits its delay, runs
// its time on game time (linearly), ends on its target (a punch ends where it began), then sends
// oncomplete to oncompletetarget, by default the tweened object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInSine,
		easeOutBack
	}

	char property;
	bool local, punch, scaleBy, begun;
	Hashtable args;
	Vector3 from, to;
	float delay, time, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			h[args[i]] = args[i + 1];
		}
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		launch(target, 'p', args, false, false);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		launch(target, 'r', args, false, false);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		launch(target, 's', args, false, false);
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		ScaleTo(target, Hash("scale", scale, "time", time));
	}

	public static void ScaleBy(GameObject target, Hashtable args)
	{
		launch(target, 's', args, false, true);
	}

	public static void PunchRotation(GameObject target, Vector3 amount, float time)
	{
		launch(target, 'r', Hash("amount", amount, "time", time), true, false);
	}

	public static void PunchScale(GameObject target, Vector3 amount, float time)
	{
		launch(target, 's', Hash("amount", amount, "time", time), true, false);
	}

	public static void Stop(GameObject target)
	{
		stop(target, t => true);
	}

	static void stop(GameObject target, Predicate<iTween> which)
	{
		foreach (Component c in target.components.ToArray())
		{
			if (c is iTween t && which(t))
			{
				Destroy(t);
			}
		}
	}

	/// <summary>
	/// A new tween of the same kind on an object replaces the one running there.
	/// </summary>
	static void launch(GameObject target, char property, Hashtable args, bool punch, bool scaleBy)
	{
		stop(target, old => old.property == property && old.punch == punch);
		iTween t = target.AddComponent<iTween>();
		t.property = property;
		t.args = args;
		t.punch = punch;
		t.scaleBy = scaleBy;
		t.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		t.delay = number("delay", 0);
		t.time = number("time", 1);

		float number(string key, float otherwise)
		{
			return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
		}
	}

	Vector3 value
	{
		get
		{
			switch (property)
			{
				case 'p':
					return local ? transform.localPosition : transform.position;
				case 'r':
					return transform.localRotation.eulerAngles;
				default:
					return transform.localScale;
			}
		}
		set
		{
			switch (property)
			{
				case 'p':
					if (local)
					{
						transform.localPosition = value;
					}
					else
					{
						transform.position = value;
					}
					break;
				case 'r':
					transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
					break;
				default:
					transform.localScale = value;
					break;
			}
		}
	}

	/// <summary>
	/// The target is read when the delay ends: a whole vector, or single x, y, z over the current
	/// value (multiplied by them for ScaleBy).
	/// </summary>
	void begin()
	{
		begun = true;
		from = value;
		to = from;
		foreach (string key in new[] { "position", "rotation", "scale" })
		{
			if (args.ContainsKey(key))
			{
				to = (Vector3)args[key];
			}
		}
		to.x = axis("x", to.x);
		to.y = axis("y", to.y);
		to.z = axis("z", to.z);
	}

	float axis(string key, float current)
	{
		if (!args.ContainsKey(key))
		{
			return current;
		}
		float f = Convert.ToSingle(args[key]);
		return scaleBy ? current * f : f;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
		{
			return;
		}
		if (!begun)
		{
			begin();
		}
		float k = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		if (punch)
		{
			value = from + (Vector3)args["amount"] * (k < 1 ? (float)Math.Sin(Math.PI * k) : 0);
		}
		else
		{
			value = from + (to - from) * k;
		}
		if (k < 1)
		{
			return;
		}
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
		{
			GameObject receiver = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			receiver.SendMessage((string)args["oncomplete"]);
		}
	}
}
