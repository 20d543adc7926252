/*
 * OnPress sets a static flag for Acce or Break, chosen by the object's name.
 */
using UnityEngine;

public class CarMainButton : MonoBehaviour {
	public static bool isAcce = false;
	public static bool isBreak = false;

	void OnPress (bool isPressed) {
		if (gameObject.name.Contains("Acce")) {
			isAcce = isPressed;
		}
		if (gameObject.name.Contains("Break")) {
			isBreak = isPressed;
		}
	}
}
