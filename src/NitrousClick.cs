/*
 * Drives the nitro gauge slider on the parent object. It drains over the static time seconds while
 * RCCCarControllerV2.isNitro is set and refills over 45 seconds otherwise. A click starts nitro
 * only when the gauge is full.
 */
using UnityEngine;
public class NitrousClick : MonoBehaviour {

	public static float time = 0;
	UISlider slider;
	float timer = 0f;
	float timer_fill = 0f;
	BoxCollider box_collider;

	void Start () {
		slider = transform.parent.gameObject.GetComponent<UISlider>();
		box_collider = this.gameObject.GetComponent<BoxCollider>();
	}

	void Update () {
		if (VehicleDamage.isLive) {
			if (RCCCarControllerV2.isNitro) {
				timer += Time.deltaTime;
				if (time > timer) {
					// Drains linearly: with time 5 and 2 s elapsed the value is 0.6.
					slider.sliderValue = (time-timer)/time;
				} else {
					timer = 0f;
					timer_fill = 0f;
					RCCCarControllerV2.isNitro = false;
				}
			} else {
				if (slider.sliderValue == 1) {
					iTween.PunchScale(transform.parent.gameObject,iTween.Hash("amount",new Vector3(0.5f,0.5f,0.5f),"time",0.5f));
				} else {
					if (timer_fill > 45f) {
					} else {
						timer_fill += Time.deltaTime;
						slider.sliderValue = timer_fill/45;
					}
				}
			}
		} else {
			timer = 0f;
			RCCCarControllerV2.isNitro = false;
			slider.sliderValue = 1f;
			slider.gameObject.SetActive(false);
		}
	}

	void OnClick() {
		if (slider.sliderValue == 1) {
			RCCCarControllerV2.isNitro = true;
		}
	}
}
