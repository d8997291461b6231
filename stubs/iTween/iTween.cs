// Stand-in for iTween: a small working replacement. Each tween is a component on its object that
// runs on the frames over its time, then sends its onComplete message; a newer tween of the same
// kind on the same object replaces the older one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>Without an ease type a tween is linear.</summary>
	public enum EaseType
	{
		easeOutBounce,
	}

	string kind;
	bool isLocal;
	Hashtable args;
	float time, elapsed;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[((string)args[i]).ToLower()] = args[i + 1];
		return hash;
	}

	/// <summary>position, time, islocal, easetype, onComplete, onCompleteTarget.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		bool isLocal = args["islocal"] is bool local && local;
		Launch(target, "move", args, isLocal ? target.transform.localPosition : target.transform.position, (Vector3)args["position"]).isLocal = isLocal;
	}

	/// <summary>Fades the alpha of the object's renderers' and text's colours.</summary>
	public static void FadeTo(GameObject target, float alpha, float time)
	{
		Launch(target, "fade", Hash("time", time), Vector3.zero, new Vector3(alpha, 0));
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Launch(target, "scale", Hash("time", time), target.transform.localScale, scale);
	}

	/// <summary>The scale swings out by the amount and settles back to where it was.</summary>
	public static void PunchScale(GameObject target, Hashtable args)
	{
		Launch(target, "punchscale", args, target.transform.localScale, (Vector3)args["amount"]);
	}

	static iTween Launch(GameObject target, string kind, Hashtable args, Vector3 from, Vector3 to)
	{
		foreach (Component c in target.components)
			if (c is iTween old && old.kind == kind)
			{
				old.enabled = false;
				Destroy(old);
			}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = Convert.ToSingle(args["time"]);
		tween.from = from;
		tween.to = to;
		return tween;
	}

	void Update()
	{
		float step = Time.deltaTime;
		elapsed += step;
		float t = Math.Min(1f, elapsed / time);
		float eased = args["easetype"] is EaseType ease && ease == EaseType.easeOutBounce ? Bounce(t) : t;
		switch (kind)
		{
			case "move":
				if (isLocal)
					transform.localPosition = Vector3.Lerp(from, to, eased);
				else
					transform.position = Vector3.Lerp(from, to, eased);
				break;
			case "scale":
				transform.localScale = Vector3.Lerp(from, to, eased);
				break;
			case "punchscale":
				transform.localScale = from + to * (float)(Math.Sin(t * Math.PI * 4) * (1 - t));
				break;
			case "fade":
				float share = t >= 1f ? 1f : step / (time - elapsed + step);
				foreach (GameObject go in gameObject.Hierarchy())
				{
					SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
					if (sprite != null)
						sprite.color.a += (to.x - sprite.color.a) * share;
					TextMesh text = go.GetComponent<TextMesh>();
					if (text != null)
						text.color.a += (to.x - text.color.a) * share;
				}
				break;
		}
		if (t < 1f)
			return;
		enabled = false;
		Destroy(this);
		if (args["oncomplete"] is string message)
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
	}

	static float Bounce(float t)
	{
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
