/*
 * Keeps up to three traffic cars ahead of the racing car, using a pool shared through static
 * fields. Each frame at level 2 it marks a car as passed once its z falls behind the player's and
 * calls ScoreTenMng.CallAnim with that lane's x. It hides cars more than 30 behind, and when fewer
 * than three remain ahead it places one free car in a random lane 60 to 120 ahead.
 */
using UnityEngine;

public class CarAI : MonoBehaviour {
	public GameObject[] cars;
	static GameObject[] pool;
	static int[] lane;
	static bool[] passed;
	static bool running = false;
	static float[] xlane = {-4.617407f, -1.197571f, 2.410218f, 5.770412f};

	void Start () {
		pool = cars;
		lane = new int[cars.Length];
		passed = new bool[cars.Length];
	}

	public static void StartCarAIGeneration () {
		running = true;
	}

	public static void StopCarAIGeneration () {
		running = false;
		for (int i = 0; i < pool.Length; i++) {
			pool[i].SetActive(false);
		}
	}

	void Update () {
		if (!running || GameManager.current_level != 2)
			return;
		GameObject player = GameObject.FindGameObjectWithTag("car");
		if (player == null)
			return;
		float z = player.transform.position.z;
		int ahead = 0;
		int free = -1;
		for (int i = 0; i < pool.Length; i++) {
			if (!pool[i].activeSelf) {
				free = i;
				continue;
			}
			float carz = pool[i].transform.position.z;
			if (!passed[i] && carz < z) {
				passed[i] = true;
				ScoreTenMng.CallAnim(xlane[lane[i]]);
			}
			if (carz < z - 30) {
				pool[i].SetActive(false);
			} else {
				ahead++;
			}
		}
		if (ahead < 3 && free >= 0) {
			lane[free] = Random.Range(0, 4);
			passed[free] = false;
			pool[free].transform.position = new Vector3(xlane[lane[free]], pool[free].transform.position.y, z + Random.Range(60f, 120f));
			pool[free].SetActive(true);
		}
	}
}
