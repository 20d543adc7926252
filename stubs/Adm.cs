// Stand-in for the ad service: an interstitial is loaded on request and shown once.
using UnityEngine;

public class Adm : MonoBehaviour {

	bool loaded = false;

	public void RequestInterstitial() {
		loaded = true;
		Debug.Log("Interstitial requested and loaded.");
	}

	public void ShowInterstitial() {
		if (loaded) {
			loaded = false;
			Debug.Log("Interstitial shown.");
		} else {
			Debug.Log("No interstitial is ready.");
		}
	}
}
