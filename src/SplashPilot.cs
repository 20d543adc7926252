/*
 * Loads scene 1 in the background, keeps the screen from sleeping and shows the load progress on a
 * slider every frame.
 */
using UnityEngine;
using System.Collections;

public class SplashPilot : MonoBehaviour {
	private AsyncOperation async;
	public UISlider slider;

	IEnumerator Start(){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		async = Application.LoadLevelAsync(1);
		yield return async;
	}

	void Update(){
		slider.sliderValue = async.progress;
	}
}
