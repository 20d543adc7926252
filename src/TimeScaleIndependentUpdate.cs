using UnityEngine;

/// <summary>
/// Measures deltaTime from the real clock, so subclasses keep running while Time.timeScale is 0.
/// </summary>
public class TimeScaleIndependentUpdate : MonoBehaviour {
	protected float deltaTime;
	float previousTime;

	// Restarting the clock on enable keeps the time spent hidden out of the first deltaTime.
	protected virtual void OnEnable () {
		previousTime = Time.realtimeSinceStartup;
	}

	protected virtual void Update () {
		float now = Time.realtimeSinceStartup;
		deltaTime = now - previousTime;
		previousTime = now;
	}
}
