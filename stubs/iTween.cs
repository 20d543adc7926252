// Stand-in for the iTween asset: only the tweens the game calls, run in Update on game time.
using UnityEngine;
using System;
using System.Collections;

public class iTween : MonoBehaviour {

	float time, elapsed;
	int run;
	string oncomplete;
	GameObject target;
	object oncompleteparams;

	public static Hashtable Hash(params object[] args) {
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject go, Hashtable args) {
		MoveTween t = Begin<MoveTween>(go, args);
		t.from = go.transform.position;
		t.to = (Vector3)args["position"];
	}

	/// <summary>A punch already running keeps the scale it started from.</summary>
	public static void PunchScale(GameObject go, Hashtable args) {
		bool running = go.GetComponent<PunchTween>() != null;
		PunchTween t = Begin<PunchTween>(go, args);
		if (!running) t.start = go.transform.localScale;
		t.amount = (Vector3)args["amount"];
	}

	/// <summary>Nothing is rendered, so a fade only takes its time.</summary>
	public static void FadeTo(GameObject go, Hashtable args) {
		Begin<FadeTween>(go, args);
	}

	/// <summary>Restarts the object's tween of this kind, or adds one.</summary>
	static T Begin<T>(GameObject go, Hashtable args) where T : iTween, new() {
		T t = go.GetComponent<T>();
		if (t == null) t = go.AddComponent<T>();
		t.run++;
		t.elapsed = 0f;
		t.time = Convert.ToSingle(args["time"]);
		t.oncomplete = args["oncomplete"] as string;
		t.target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : go;
		t.oncompleteparams = args["oncompleteparams"];
		return t;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float p = time > 0f ? Mathf.Min(elapsed / time, 1f) : 1f;
		Step(p);
		if (p < 1f) return;
		int r = run;
		if (oncomplete != null) target.SendMessage(oncomplete, oncompleteparams);
		// The callback may have started a new tween of this kind on this component.
		if (run == r) Destroy(this);
	}

	protected virtual void Step(float p) {
	}
}

public class MoveTween : iTween {
	public Vector3 from, to;

	protected override void Step(float p) {
		transform.position = Vector3.Lerp(from, to, p);
	}
}

public class PunchTween : iTween {
	public Vector3 start, amount;

	/// <summary>Out to start + amount in the first quarter, back to start by the end.</summary>
	protected override void Step(float p) {
		float k = p < 0.25f ? p / 0.25f : (1f - p) / 0.75f;
		transform.localScale = start + amount * k;
	}
}

public class FadeTween : iTween {
}
