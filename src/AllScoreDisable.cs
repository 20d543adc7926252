/*
 * Hides its object and moves it back to where Awake found it.
 */
using UnityEngine;

public class AllScoreDisable : MonoBehaviour {
	Vector3 startpos;

	void Awake () {
		startpos = transform.localPosition;
	}

	public void DisableScore () {
		gameObject.SetActive(false);
		transform.localPosition = startpos;
	}
}
