using UnityEngine;

public class CameraShake : MonoBehaviour {
	static float time_left = 0;
	Vector3 offset;

	public static void Shake () {
		time_left = 0.3f;
	}

	// Each frame takes back the last offset and, while shaking, adds a new one.
	void Update () {
		transform.position -= offset;
		offset = new Vector3(0, 0, 0);
		if (time_left > 0) {
			time_left -= Time.deltaTime;
			offset = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
		}
		transform.position += offset;
	}
}
