// A small working replacement for the iTween library, written from the scripts' calls: MoveFrom along
// easeInOutCirc only. Each tween runs as a component of the moved object, frame by frame in game time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { easeInOutCirc }

	Vector3 from, to;
	float startTime, delay, time;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	/// <summary>
	/// Puts the target at the given x at once, then, after "delay" seconds, brings it back to where it
	/// was over "time" seconds (1 when not given). Numbers may come as int, float or double.
	/// </summary>
	public static void MoveFrom (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.to = target.transform.position;
		tween.from = new Vector3 (Convert.ToSingle (args ["x"]), tween.to.y, tween.to.z);
		tween.delay = Convert.ToSingle (args ["delay"] ?? 0);
		tween.time = Convert.ToSingle (args ["time"] ?? 1);
		tween.startTime = Time.time;
		target.transform.position = tween.from;
	}

	void Update () {
		// easeInOutCirc: the first half a quarter circle speeding up, the second one slowing down.
		float t = Math.Clamp ((Time.time - startTime - delay) / time, 0, 1) * 2;
		float eased = t < 1 ? (1 - MathF.Sqrt (1 - t * t)) / 2 : (1 + MathF.Sqrt (1 - (t - 2) * (t - 2))) / 2;
		transform.position = Vector3.Lerp (from, to, eased);
	}
}
