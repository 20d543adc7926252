using UnityEngine;

public class HealthBar : MonoBehaviour {
	public static float amount_des = 0.25f;
	public static float amount_inc = 0.05f;
	static float health = 1;
	static UISlider slider;

	void OnEnable () {
		slider = GetComponent<UISlider>();
		health = 1;
		slider.sliderValue = health;
	}

	public static string DecreaseHealth () {
		health -= amount_des;
		slider.sliderValue = Mathf.Max(health, 0);
		// The small margin keeps float rounding from leaving a sliver of health after the last hit.
		return health <= 0.0001f ? "Over" : "Live";
	}

	public static void IncreaseHealth () {
		health = Mathf.Min(health + amount_inc, 1);
		slider.sliderValue = health;
	}
}
