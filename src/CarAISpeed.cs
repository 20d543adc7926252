/*
 * Once StartCarAISpeed has been called, every such car moves forward at speed units per second.
 */
using UnityEngine;

public class CarAISpeed : MonoBehaviour {
	public float speed = 10f;
	static bool started = false;

	public static void StartCarAISpeed () {
		started = true;
	}

	void Update () {
		if (started) {
			transform.position += new Vector3(0, 0, speed * Time.deltaTime);
		}
	}
}
