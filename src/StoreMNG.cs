/*
 * Shows the upgrade levels of the car selected in the store. SetUpgrades takes a car index from 0
 * to 8. SetMainUpInt copies the five digits of the matching GameManager string, up1 to up9, into
 * the shared fields GameManager.mainup1 to mainup5. SetLabelSlider then turns those five levels
 * into a price label and a slider fill for each stat. StoreUpgradeButton raises the mainup fields
 * directly, so SetUpgrades must have run for the current car before its upgrade buttons are
 * pressed.
 */
using UnityEngine;

public class StoreMNG : MonoBehaviour {
	//prizes for level upgrade
	int[] up_prize = new int[] { 200, 400, 600, 800, 1000 };
	//label and Slider for car status
	public UILabel[] labels;
	/// <summary>
	/// labels and sliders are indexed 0 to 4, one pair per stat in the order mainup1 to mainup5, so
	/// both arrays need at least five entries.
	/// </summary>
	public UISlider[] sliders;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//stats is always change when player change car
	public void SetUpgrades(int no){
		// Every case from 0 to 8 runs the same two steps, and any other index leaves both the
		// levels and the UI as they were. SetMainUpInt has to come first, since SetLabelSlider
		// reads only the mainup fields it fills.
		switch (no) {
		case 0:
			SetMainUpInt(0);//first car only
			SetLabelSlider();//set car status
				break;
		case 1:
			SetMainUpInt(1);
			SetLabelSlider();
			break;
		case 2:
			SetMainUpInt(2);
			SetLabelSlider();
			break;
		case 3:
			SetMainUpInt(3);
			SetLabelSlider();
			break;
		case 4:
			SetMainUpInt(4);
			SetLabelSlider();
			break;
		case 5:
			SetMainUpInt(5);
			SetLabelSlider();
			break;
		case 6:
			SetMainUpInt(6);
			SetLabelSlider();
			break;
		case 7:
			SetMainUpInt(7);
			SetLabelSlider();
			break;
		case 8:
			SetMainUpInt(8);
			SetLabelSlider();
			break;
		}
	}

	void SetMainUpInt(int no){
		//change global variables for selected car
		switch (no) {
		// Index 0 reads up1 and index 8 reads up9. Characters 0 to 4 are each parsed as one digit,
		// so the string needs at least five characters, all digits; for example "31216" gives
		// levels 3, 1, 2, 1 and 6.
		case 0:
			GameManager.mainup1 = int.Parse (GameManager.up1.Substring (0, 1));
			GameManager.mainup2 = int.Parse (GameManager.up1.Substring (1, 1));
			GameManager.mainup3 = int.Parse (GameManager.up1.Substring (2, 1));
			GameManager.mainup4 = int.Parse (GameManager.up1.Substring (3, 1));
			GameManager.mainup5 = int.Parse (GameManager.up1.Substring (4, 1));
			break;
		case 1:
			GameManager.mainup1 = int.Parse (GameManager.up2.Substring (0, 1));
			GameManager.mainup2 = int.Parse (GameManager.up2.Substring (1, 1));
			GameManager.mainup3 = int.Parse (GameManager.up2.Substring (2, 1));
			GameManager.mainup4 = int.Parse (GameManager.up2.Substring (3, 1));
			GameManager.mainup5 = int.Parse (GameManager.up2.Substring (4, 1));
			break;
		case 2:
			GameManager.mainup1 = int.Parse (GameManager.up3.Substring (0, 1));
			GameManager.mainup2 = int.Parse (GameManager.up3.Substring (1, 1));
			GameManager.mainup3 = int.Parse (GameManager.up3.Substring (2, 1));
			GameManager.mainup4 = int.Parse (GameManager.up3.Substring (3, 1));
			GameManager.mainup5 = int.Parse (GameManager.up3.Substring (4, 1));
			break;
		case 3:
			GameManager.mainup1 = int.Parse (GameManager.up4.Substring (0, 1));
			GameManager.mainup2 = int.Parse (GameManager.up4.Substring (1, 1));
			GameManager.mainup3 = int.Parse (GameManager.up4.Substring (2, 1));
			GameManager.mainup4 = int.Parse (GameManager.up4.Substring (3, 1));
			GameManager.mainup5 = int.Parse (GameManager.up4.Substring (4, 1));
			break;
		case 4:
			GameManager.mainup1 = int.Parse (GameManager.up5.Substring (0, 1));
			GameManager.mainup2 = int.Parse (GameManager.up5.Substring (1, 1));
			GameManager.mainup3 = int.Parse (GameManager.up5.Substring (2, 1));
			GameManager.mainup4 = int.Parse (GameManager.up5.Substring (3, 1));
			GameManager.mainup5 = int.Parse (GameManager.up5.Substring (4, 1));
			break;
		case 5:
			GameManager.mainup1 = int.Parse (GameManager.up6.Substring (0, 1));
			GameManager.mainup2 = int.Parse (GameManager.up6.Substring (1, 1));
			GameManager.mainup3 = int.Parse (GameManager.up6.Substring (2, 1));
			GameManager.mainup4 = int.Parse (GameManager.up6.Substring (3, 1));
			GameManager.mainup5 = int.Parse (GameManager.up6.Substring (4, 1));
			break;
		case 6:
			GameManager.mainup1 = int.Parse (GameManager.up7.Substring (0, 1));
			GameManager.mainup2 = int.Parse (GameManager.up7.Substring (1, 1));
			GameManager.mainup3 = int.Parse (GameManager.up7.Substring (2, 1));
			GameManager.mainup4 = int.Parse (GameManager.up7.Substring (3, 1));
			GameManager.mainup5 = int.Parse (GameManager.up7.Substring (4, 1));
			break;
		case 7:
			GameManager.mainup1 = int.Parse (GameManager.up8.Substring (0, 1));
			GameManager.mainup2 = int.Parse (GameManager.up8.Substring (1, 1));
			GameManager.mainup3 = int.Parse (GameManager.up8.Substring (2, 1));
			GameManager.mainup4 = int.Parse (GameManager.up8.Substring (3, 1));
			GameManager.mainup5 = int.Parse (GameManager.up8.Substring (4, 1));
			break;
		case 8:
			GameManager.mainup1 = int.Parse (GameManager.up9.Substring (0, 1));
			GameManager.mainup2 = int.Parse (GameManager.up9.Substring (1, 1));
			GameManager.mainup3 = int.Parse (GameManager.up9.Substring (2, 1));
			GameManager.mainup4 = int.Parse (GameManager.up9.Substring (3, 1));
			GameManager.mainup5 = int.Parse (GameManager.up9.Substring (4, 1));
			break;
		}
	}

	void SetLabelSlider(){
		//set label and sliders for car status
		//if level is max then empty label
		if (GameManager.mainup1 == 6) {
			// At the top level there is no further price, so the label is blanked and the slider
			// set full.
			labels [0].text = string.Empty;
			sliders [0].sliderValue = 1;
		} else {
			labels [0].text = string.Empty + up_prize[GameManager.mainup1 - 1];
			sliders [0].sliderValue = (GameManager.mainup1 - 1) * 0.2f;
		}

		// Same rule for the second stat, read from mainup2.
		if (GameManager.mainup2 == 6) {
			labels [1].text = string.Empty;
			sliders [1].sliderValue = 1;
		} else {
			labels [1].text = string.Empty + up_prize[GameManager.mainup2 - 1];
			sliders [1].sliderValue = (GameManager.mainup2 - 1) * 0.2f;
		}

		// Same rule for the third stat, read from mainup3.
		if (GameManager.mainup3 == 6) {
			labels [2].text = string.Empty;
			sliders [2].sliderValue = 1;
		} else {
			labels [2].text = string.Empty + up_prize[GameManager.mainup3 - 1];
			sliders [2].sliderValue = (GameManager.mainup3 - 1) * 0.2f;
		}

		// Same rule for the fourth stat, read from mainup4.
		if (GameManager.mainup4 == 6) {
			labels [3].text = string.Empty;
			sliders [3].sliderValue = 1;
		} else {
			labels [3].text = string.Empty + up_prize[GameManager.mainup4 - 1];
			sliders [3].sliderValue = (GameManager.mainup4 - 1) * 0.2f;
		}

		// Same rule for the fifth stat, read from mainup5.
		if (GameManager.mainup5 == 6) {
			labels [4].text = string.Empty;
			sliders [4].sliderValue = 1;
		} else {
			labels [4].text = string.Empty + up_prize[GameManager.mainup5 - 1];
			sliders [4].sliderValue = (GameManager.mainup5 - 1) * 0.2f;
		}
	}
}
