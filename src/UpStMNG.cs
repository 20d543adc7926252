using UnityEngine;

public class UpStMNG : MonoBehaviour {
	public GameObject[] buttons;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The three buttons show only while the selected car is owned, checked every frame.
		if(GameManager.khridicar.Contains(string.Empty+CameraMov.currentpos)){
			buttons[0].SetActive(true);
			buttons[1].SetActive(true);
			buttons[2].SetActive(true);
		}
		else
		{
			buttons[0].SetActive(false);
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
		}
	}
}
