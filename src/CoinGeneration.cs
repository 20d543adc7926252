using UnityEngine;

public class CoinGeneration : MonoBehaviour {
	public GameObject[] coins;
	static GameObject[] coins_static;
	static float[] ypos;
	static float[] xpos = {-4.30f, -1.14f, 2.3f, 5.7f};

	void Start () {
		coins_static = coins;
		ypos = new float[coins.Length];
		for (int i = 0; i < coins.Length; i++) {
			ypos[i] = coins[i].transform.localPosition.y;
		}
		GenerateCoin();
	}

	/// <summary>
	/// Puts every coin group back at its height in a random lane and turns its coins' colliders
	/// on again, undoing what Magnet did when it collected them.
	/// </summary>
	public static void GenerateCoin () {
		for (int i = 0; i < coins_static.Length; i++) {
			Transform t = coins_static[i].transform;
			t.localPosition = new Vector3(xpos[Random.Range(0, 4)], ypos[i], t.localPosition.z);
			foreach (CapsuleCollider c in t.GetComponentsInChildren<CapsuleCollider>()) {
				c.enabled = true;
			}
		}
	}
}
