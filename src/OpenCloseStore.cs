/*
 * Switches between two store panels on click. Upgrade opens the other panel and loads upgrades for
 * the current car position, Back only opens it, and both hide this button's parent.
 */
using UnityEngine;

public class OpenCloseStore : MonoBehaviour {

	public GameObject oppositepanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		if(gameObject.name.Contains("Upgrade")){
			oppositepanel.SetActive(true);
			transform.parent.parent.GetComponent<StoreMNG>().SetUpgrades(CameraMov.currentpos);
			transform.parent.gameObject.SetActive(false);
		}
		if(gameObject.name.Contains("Back")){
			oppositepanel.SetActive(true);
			transform.parent.gameObject.SetActive(false);
		}
	}


}
