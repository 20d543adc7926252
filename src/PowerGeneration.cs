/*
 * Parks every power far below at y -100, then places one random power in one of four random lanes.
 */
using UnityEngine;

public class PowerGeneration : MonoBehaviour {

	public GameObject[] powers;
	static GameObject[] powers_static;
	static float[] xpos = {-4.30f,-1.14f,2.3f,5.7f};
	
	void Start () {
		// Static copy lets other code call PowerGenerate without an instance.
		powers_static = powers;
		PowerGenerate ();
	}
	
	void Update () {
	
	}

	public static void PowerGenerate () {
		
		for (int i =0; i<powers_static.Length; i++) {
			powers_static[i].transform.localPosition = new Vector3 ( powers_static[i].transform.localPosition.x, -100, powers_static[i].transform.localPosition.z);
		}

		// The integer Random.Range excludes its max, giving 0 to 3, so powers needs at least four
		// entries.
		int num = Random.Range (0,4);
		int xnum = Random.Range (0, 4);
		powers_static [num].transform.localPosition = new Vector3 (xpos[xnum], -11.5f, powers_static [num].transform.localPosition.z);
		
		
		
	}
}
