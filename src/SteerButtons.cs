/*
 * Settings panel buttons: SSetting and Back swap this panel with oppositepanel. Tilt and Steer
 * pass the choice to the SteerMNG on the parent.
 */
using UnityEngine;

public class SteerButtons : MonoBehaviour {

	public GameObject oppositepanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		if(gameObject.name.Contains("SSetting")){
			oppositepanel.SetActive(true);
			transform.parent.gameObject.SetActive(false);
		}
		if(gameObject.name.Contains("Back")){
			oppositepanel.SetActive(true);
			transform.parent.gameObject.SetActive(false);
		}

		if(gameObject.name.Contains("Tilt")){
			transform.parent.GetComponent<SteerMNG>().SteerMan("Tilt");
		}
		// The checks are independent, so a name containing several keywords runs every branch it
		// matches.
		if(gameObject.name.Contains("Steer")){
			transform.parent.GetComponent<SteerMNG>().SteerMan("Steer");
		}
	}
}
