// Small working replacement for the tween library LeanTween: moveLocal and scale over time, with
// easeInOutSine, setDelay and cancel. A hidden object of its own runs the tweens each frame.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only linear and easeInOutSine exist here, while LeanTween offers many more ease types; an unset
/// ease is linear, the enum's zero.
/// </summary>
public enum LeanTweenType { linear, easeInOutSine }

public class LTDescr {
	internal GameObject target;
	internal bool scale;
	internal bool started;
	internal Vector3 from, to;
	internal float time, delay, elapsed;
	internal LeanTweenType ease;

	public LTDescr setEase (LeanTweenType ease) {
		this.ease = ease;
		return this;
	}

	public LTDescr setDelay (float delay) {
		this.delay = delay;
		return this;
	}
}

public class LeanTween : MonoBehaviour {
	static readonly List<LTDescr> tweens = new List<LTDescr> ();
	static LeanTween runner;

	public static LTDescr moveLocal (GameObject target, Vector3 to, float time) {
		return Add (target, false, to, time);
	}

	public static LTDescr scale (GameObject target, Vector3 to, float time) {
		return Add (target, true, to, time);
	}

	public static void cancel (GameObject target) {
		tweens.RemoveAll (d => d.target == target);
	}

	static LTDescr Add (GameObject target, bool scale, Vector3 to, float time) {
		if (!runner) {
			runner = new GameObject ("~LeanTween").AddComponent<LeanTween> ();
		}
		LTDescr d = new LTDescr { target = target, scale = scale, to = to, time = time };
		tweens.Add (d);
		return d;
	}

	void Update () {
		foreach (LTDescr d in tweens.ToArray ()) {
			d.elapsed += Time.deltaTime;
			if (!d.target) {
				tweens.Remove (d);
			} else if (d.elapsed >= d.delay) {
				Transform t = d.target.transform;
				if (!d.started) {
					d.started = true;
					d.from = d.scale ? t.localScale : t.localPosition;
				}
				float k = d.time > 0f ? Mathf.Clamp01 ((d.elapsed - d.delay) / d.time) : 1f;
				Vector3 v = Vector3.Lerp (d.from, d.to, d.ease == LeanTweenType.easeInOutSine ? (1f - Mathf.Cos (Mathf.PI * k)) / 2f : k);
				if (d.scale) {
					t.localScale = v;
				} else {
					t.localPosition = v;
				}
				if (k >= 1f) {
					tweens.Remove (d);
				}
			}
		}
	}
}
