/*
 * One script serves the Pause, Resume and Menu buttons, with each branch chosen by whether the
 * object's name contains that word. Pause, by click or Escape, freezes time, disables its own
 * collider and animates in the other three objects. Resume and Menu restore time, animate them out
 * and re-enable the pause button. Menu also sends the car to the menu through VehicleDamage.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {

	/// <summary>
	/// Slot contents depend on the button: on Pause, slots 0–2 get the BG, Resume and Menu
	/// animations; on Resume and Menu, slot 0 gets PauseAnim and its collider back.
	/// </summary>
	public GameObject[] objs;

	void OnEnable() {
		if (gameObject.name.Contains("Pause")) {
			// Parks the three objects at y -500 each time the pause button is enabled.
			objs[0].transform.localPosition = new Vector3(0,-500,0);
			objs[1].transform.localPosition = new Vector3(0,-500,0);
			objs[2].transform.localPosition = new Vector3(0,-500,0);
		}
	}

	void Update() {
		if (gameObject.name.Contains("Pause") && GetComponent<BoxCollider>().enabled && Input.GetKeyDown(KeyCode.Escape)) {
			Time.timeScale = 0;
			GetComponent<BoxCollider>().enabled = false;

			// TimeScaleIndependentAnimation keeps these animations running with timeScale at 0,
			// where time-scaled animation would not advance.
			GetComponent<TimeScaleIndependentAnimation>().Play("PauseEndAnim");
			objs[0].GetComponent<TimeScaleIndependentAnimation>().Play("BGAnim");
			objs[1].GetComponent<TimeScaleIndependentAnimation>().Play("ResumeAnim");
			objs[2].GetComponent<TimeScaleIndependentAnimation>().Play("MenuAnim");
			objs[0].SetActive(true);
			objs[1].SetActive(true);
			objs[2].SetActive(true);
			objs[1].GetComponent<BoxCollider>().enabled = true;
			objs[2].GetComponent<BoxCollider>().enabled = true;
			// Audio is paused and muted only when the Sound preference reads 0, its default;
			// otherwise the listener is left alone.
			if (PlayerPrefs.GetInt("Sound", 0) == 0){
				AudioListener.pause = true;
				AudioListener.volume = 0;
			}
		}
	}

	void OnClick() {
		if (gameObject.name.Contains("Pause")) {
			Time.timeScale = 0;
			GetComponent<BoxCollider>().enabled = false;

			GetComponent<TimeScaleIndependentAnimation>().Play("PauseEndAnim");
			objs[0].GetComponent<TimeScaleIndependentAnimation>().Play("BGAnim");
			objs[1].GetComponent<TimeScaleIndependentAnimation>().Play("ResumeAnim");
			objs[2].GetComponent<TimeScaleIndependentAnimation>().Play("MenuAnim");
			objs[0].SetActive(true);
			objs[1].SetActive(true);
			objs[2].SetActive(true);
			objs[1].GetComponent<BoxCollider>().enabled = true;
			objs[2].GetComponent<BoxCollider>().enabled = true;
			if (PlayerPrefs.GetInt("Sound", 0) == 0){
				AudioListener.pause = true;
				AudioListener.volume = 0;
			}
		}
		if (gameObject.name.Contains("Resume")) {
			Time.timeScale = 1;
			GetComponent<BoxCollider>().enabled = false;

			GetComponent<TimeScaleIndependentAnimation>().Play("ResumeEndAnim");
			// timeScale is already back to 1 here, so a plain Animation can play.
			objs[0].GetComponent<Animation>().Play("PauseAnim");
			objs[1].GetComponent<TimeScaleIndependentAnimation>().Play("BGEndAnim");
			objs[2].GetComponent<TimeScaleIndependentAnimation>().Play("MenuEndAnim");

			objs[0].GetComponent<BoxCollider>().enabled = true;
			objs[2].GetComponent<BoxCollider>().enabled = false;
			if (PlayerPrefs.GetInt("Sound", 0) == 0){
				AudioListener.pause = false;
				AudioListener.volume = 1;
			}

		}
		if (gameObject.name.Contains("Menu")) {
			Time.timeScale = 1;			
			GetComponent<BoxCollider>().enabled = false;

			GetComponent<TimeScaleIndependentAnimation>().Play("MenuEndAnim");
			objs[0].GetComponent<Animation>().Play("PauseAnim");
			objs[1].GetComponent<TimeScaleIndependentAnimation>().Play("BGEndAnim");
			objs[2].GetComponent<TimeScaleIndependentAnimation>().Play("ResumeEndAnim");
			
			objs[0].GetComponent<BoxCollider>().enabled = true;
			objs[2].GetComponent<BoxCollider>().enabled = false;
			if (PlayerPrefs.GetInt("Sound", 0) == 0){
				AudioListener.pause = false;
				AudioListener.volume = 1;
			}
			
			GameObject.FindGameObjectWithTag("car").GetComponent<VehicleDamage>().GotoMenu();
		}
	}
}
