// Stand-in for the iTween tweening library: a small working replacement written from this project's
// calls (Hash, MoveTo, FadeTo, FadeFrom and the easings the scripts name). Each tween is a component on
// its target, run frame by frame on scaled time, and ends exactly on its target value.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInQuad, easeOutQuart, easeOutQuint }

	Hashtable args;
	bool fade, running;
	float elapsed;
	Vector3 from, to;

	// Keys are read without regard to case, so "easeType" and "easetype" are one key.
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	// The given alpha is set now; the tween then fades back to the alpha the target had.
	public static void FadeFrom(GameObject target, Hashtable args)
	{
		var tween = Launch(target, args, true);
		float alpha = Alpha(target);
		SetAlpha(target, tween.AlphaArgument());
		args.Remove("a");
		args["alpha"] = alpha;
	}

	static iTween Launch(GameObject target, Hashtable args, bool fade)
	{
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.fade = fade;
		return tween;
	}

	float Number(string key, float otherwise) { return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise; }
	float AlphaArgument() { return Number("a", Number("alpha", 0)); }

	float Ease(float t)
	{
		var ease = args["easetype"];
		switch (ease is string ? (EaseType)Enum.Parse(typeof(EaseType), (string)ease) : ease == null ? EaseType.linear : (EaseType)ease)
		{
			case EaseType.spring: return 1 - (float)Math.Cos(t * Math.PI * 2.5) * (1 - t) * (1 - t);
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuart: return 1 - (float)Math.Pow(1 - t, 4);
			case EaseType.easeOutQuint: return 1 - (float)Math.Pow(1 - t, 5);
			default: return t;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay) return;
		if (!running)
		{
			running = true;
			from = fade ? new Vector3(Alpha(gameObject), 0, 0) : transform.position;
			to = fade ? new Vector3(AlphaArgument(), 0, 0) : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		float t = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		var value = t < 1 ? from + (to - from) * Ease(t) : to;
		if (fade) SetAlpha(gameObject, value.x);
		else transform.position = value;
		if (t < 1) return;
		Destroy(this);
		if (args.Contains("oncomplete"))
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)args["oncomplete"]);
	}

	// Fades act on the GUITexture and on every Renderer's material colour under the target.
	static float Alpha(GameObject target)
	{
		var texture = target.GetComponent<GUITexture>();
		var renderer = target.GetComponentsInChildren<Renderer>().FirstOrDefault();
		return texture ? texture.color.a : renderer ? renderer.material.color.a : 1;
	}

	static void SetAlpha(GameObject target, float alpha)
	{
		var texture = target.GetComponent<GUITexture>();
		if (texture) texture.color.a = alpha;
		foreach (var renderer in target.GetComponentsInChildren<Renderer>()) renderer.material.color.a = alpha;
	}
}
