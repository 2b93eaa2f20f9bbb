// Stand-in for the iTween animation plug-in: Hash, MoveTo, MoveFrom and FadeFrom, run frame by
// frame with linear easing ("easetype" is not read). A new move replaces the object's earlier one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	bool fade, ready;
	float begin, duration, alphaFrom, alphaTo;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	// Moves to the x, y and z given, from wherever the object is once the delay is over.
	public static void MoveTo(GameObject target, Hashtable args) {
		Add(target, args, false);
	}

	// Jumps to the values given at once, then moves back to where the object was.
	public static void MoveFrom(GameObject target, Hashtable args) {
		iTween tween = Add(target, args, false);
		tween.to = target.transform.position;
		tween.from = target.transform.position = tween.Given(tween.to);
		tween.ready = true;
	}

	// Sets a GUITexture's alpha to the value given at once, then raises it back to its own.
	public static void FadeFrom(GameObject target, Hashtable args) {
		GUITexture texture = target.guiTexture;
		if (texture == null) return;
		iTween tween = Add(target, args, true);
		tween.alphaTo = texture.color.a;
		tween.alphaFrom = texture.color.a = Number(args, "alpha", 0);
		tween.ready = true;
	}

	static iTween Add(GameObject target, Hashtable args, bool fade) {
		if (!fade) target.components.RemoveAll(c => c is iTween && !((iTween)c).fade);
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.fade = fade;
		tween.begin = Time.time + Number(args, "delay", 0);
		tween.duration = Number(args, "time", 1);
		return tween;
	}

	static float Number(Hashtable args, string key, float missing) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : missing;
	}

	Vector3 Given(Vector3 v) {
		return new Vector3(Number(args, "x", v.x), Number(args, "y", v.y), Number(args, "z", v.z));
	}

	void Update() {
		if (Time.time < begin) return;
		if (!ready) {
			ready = true;
			from = transform.position;
			to = Given(from);
		}
		float k = duration <= 0 ? 1 : Math.Min(1, (Time.time - begin) / duration);
		if (fade) {
			Color c = gameObject.guiTexture.color;
			c.a = Mathf.Lerp(alphaFrom, alphaTo, k);
			gameObject.guiTexture.color = c;
		} else {
			transform.position = from + (to - from) * k;
		}
		if (k >= 1) gameObject.components.Remove(this);
	}
}
