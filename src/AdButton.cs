/*
 * Reacts to a click by showing the store menu and hiding the panel two levels above the button.
 */
using UnityEngine;

public class AdButton : MonoBehaviour {
	public GameObject store_menu;

	void Start () {
	
	}
	

	void Update () {
	
	}

	void OnClick () {
		// Only a name containing this substring also opens the market page first.
		if (gameObject.name.Contains("exture")) {
		Application.OpenURL ("market://details?id=com.example.app");	
		store_menu.SetActive(true);
		transform.parent.parent.gameObject.SetActive(false);
		}
		if (gameObject.name.Contains("lose")) {
			store_menu.SetActive(true);
			transform.parent.parent.gameObject.SetActive(false);
		}
	}
}
