// Stand-in for the RCC car-controller asset: the plainest driving that lets a race run.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {

	public static bool EngineSoundOnOffFlag;
	public static bool isNitro;

	public WheelCollider FrontLeftWheelCollider;
	/// <summary>0-based: a gear every 40 km/h.</summary>
	public int currentGear;
	/// <summary>km/h</summary>
	public float speed;
	public float engineRPM = 1000f;
	public float minEngineRPM = 1000f;
	public float maxEngineRPM = 7000f;

	/// <summary>Each race starts standing.</summary>
	void OnEnable() {
		speed = 0f;
	}

	void Update() {
		float dt = Time.deltaTime;
		float top = isNitro ? 220f : 150f;
		if (CarMainButton.isBreak) {
			speed -= 60f * dt;
		} else if (CarMainButton.isAcce && speed <= top) {
			speed = Mathf.Min(speed + (isNitro ? 40f : 20f) * dt, top);
		} else {
			// Eases off, also down to the top speed once nitro is over.
			speed -= 10f * dt;
		}
		speed = Mathf.Max(speed, 0f);

		// A wreck is held by FreezePositionZ: as in the engine, its speed on that axis is 0.
		Rigidbody rb = GetComponent<Rigidbody>();
		if (rb != null && (rb.constraints & RigidbodyConstraints.FreezePositionZ) == RigidbodyConstraints.FreezePositionZ) speed = 0f;
		transform.position = transform.position + new Vector3(0f, 0f, speed / 3.6f * dt);

		currentGear = (int)(speed / 40f);
		engineRPM = Mathf.Lerp(minEngineRPM, maxEngineRPM, (speed - currentGear * 40f) / 40f);
		// Wheels 2.2 m round.
		if (FrontLeftWheelCollider != null) FrontLeftWheelCollider.rpm = speed / 3.6f * 60f / 2.2f;
	}
}
