/*
 * Switches the main camera between game states through static flags. flag_menu sets level 1, opens
 * the store, enables CameraMov and disables this script. flag_restart sets level 0, shows the
 * title and restores the starting pose. At level 2 the camera eases toward the car that
 * StartCameraAdjust found.
 */
using UnityEngine;

public class CameraAdjust : MonoBehaviour {
	public GameObject title_menu, store_menu;
	public static bool flag_menu = false;
	public static bool flag_restart = false;
	static GameObject target;
	Vector3 startpos;
	Quaternion startrot;

	void Start () {
		startpos = transform.position;
		startrot = transform.rotation;
	}

	public static void StartCameraAdjust () {
		target = GameObject.FindGameObjectWithTag("car");
	}

	void Update () {
		if (flag_menu) {
			flag_menu = false;
			GameManager.current_level = 1;
			GameObject.Find("GameManager").GetComponent<GameManager>().StartStore();
			GetComponent<CameraMov>().enabled = true;
			enabled = false;
			return;
		}
		if (flag_restart) {
			flag_restart = false;
			GameManager.current_level = 0;
			store_menu.SetActive(false);
			title_menu.SetActive(true);
			transform.position = startpos;
			transform.rotation = startrot;
		}
		if (GameManager.current_level == 2 && target != null) {
			// The camera moves a deltaTime*10 fraction of the gap each frame, a fifth at 0.02 s,
			// toward a point 4 above and 9 behind the car.
			transform.position = Vector3.Lerp(transform.position, target.transform.position + new Vector3(0, 4, -9), Time.deltaTime * 10);
		}
	}
}
