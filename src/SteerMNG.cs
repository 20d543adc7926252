/*
 * Stores the steering choice in GameManager.whichsteer, 0 for tilt and 1 for steer, and shows the
 * matching one of the two markers in rights on enable and on each change.
 */
using UnityEngine;

public class SteerMNG : MonoBehaviour {

	public GameObject[] rights;

	void OnEnable () {
		if(GameManager.whichsteer == 0){
			rights[0].SetActive(true);
			rights[1].SetActive(false);
		}else {
			rights[1].SetActive(true);
			rights[0].SetActive(false);
		}
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// data is matched by substring, and text with neither word changes nothing.
	/// </summary>
	public void SteerMan(string data){
		if(data.Contains("Tilt")){
			rights[0].SetActive(true);
			rights[1].SetActive(false);
			GameManager.whichsteer =0;
		}
		if(data.Contains("Steer")){
			rights[1].SetActive(true);
			rights[0].SetActive(false);
			GameManager.whichsteer = 1;
		}
	}
}
