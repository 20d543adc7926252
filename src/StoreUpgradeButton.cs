/*
 * Buys one level of one stat for the car currently shown in the store when its button is clicked.
 * OnClick picks the stat from digits in the object's name. CheckCar then charges
 * GameManager.coins, raises the matching GameManager.mainup field and writes that level back into
 * the car's five-digit GameManager.upN string. StoreMNG.SetUpgrades then reparses that string and
 * redraws the labels and sliders. CameraMov.currentpos picks the car (0 to 8 for up1 to up9) and
 * is read in both CheckCar and the refresh, so both act on the same car.
 */
using UnityEngine;

public class StoreUpgradeButton : MonoBehaviour {
	//prizes for level upgrade
	int[] up_prize = new int[]{ 200, 400, 600, 800, 1000 };
	//panel for user does not have enough money
	public GameObject notenoughpanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// NGUI sends OnClick to the clicked object's scripts. The name tests are separate ifs, so a
	/// name holding several of the digits 1 to 5 runs several upgrades in one click, and a name
	/// holding none does nothing. Digit 1 selects stat index 0, digit 2 index 1, and so on.
	/// </summary>
	void OnClick(){
		//called when click+ button 
		//check gameobject name and update value and UI
		if (gameObject.name.Contains ("1") == true) {
			// Upgrade first, refresh second: CheckCar has already rewritten the car's upN string,
			// and SetUpgrades rebuilds mainup1 to mainup5 and the UI from that string, so the
			// shown price and slider match the purchase. The StoreMNG must sit on the
			// great-grandparent transform.
			CheckCar (0);
			transform.parent.parent.parent.GetComponent<StoreMNG> ().SetUpgrades (CameraMov.currentpos);
		}
		if (gameObject.name.Contains ("2") == true) {
			// Same upgrade and refresh for stat index 1.
			CheckCar (1);
			transform.parent.parent.parent.GetComponent<StoreMNG> ().SetUpgrades (CameraMov.currentpos);
		}
		if (gameObject.name.Contains ("3") == true) {
			// Same for stat index 2.
			CheckCar (2);
			transform.parent.parent.parent.GetComponent<StoreMNG> ().SetUpgrades (CameraMov.currentpos);
		}
		if (gameObject.name.Contains ("4") == true) {
			// Same for stat index 3.
			CheckCar (3);
			transform.parent.parent.parent.GetComponent<StoreMNG> ().SetUpgrades (CameraMov.currentpos);
		}
		if (gameObject.name.Contains ("5") == true) {
			// Same for stat index 4, the last digit of the string.
			CheckCar (4);
			transform.parent.parent.parent.GetComponent<StoreMNG> ().SetUpgrades (CameraMov.currentpos);
		}
	}

	//check gameobject name and update value and UI, also Save data
	void CheckCar(int no){
		// CheckCar changes the mainup fields in place, so they must already hold the selected
		// car's levels as loaded by StoreMNG.SetUpgrades. This outer switch only chooses which upN
		// string receives the result, and a position outside 0 to 8 changes nothing but the
		// temp_coins copy at the end.
		switch (CameraMov.currentpos) {
		case 0:
			// no picks the stat: 0 to 4 map to mainup1 to mainup5 and to the same character
			// position in the string.
			switch (no) {
			case 0:
				// Level 6 is the cap. At 6 the purchase is skipped quietly: no coins are taken and
				// the panel stays hidden, but the string is still rewritten below.
				if (GameManager.mainup1 < 6) {
					// The price depends on the current level, not the target: 1 to 2 costs 200 and
					// 5 to 6 costs 1000, so a full stat costs 3000 in all. Having exactly the
					// price is enough; with 500 coins at level 2, up_prize[1] = 400 is paid,
					// leaving 100 coins and level 3.
					if (GameManager.coins >= up_prize [GameManager.mainup1 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup1 - 1];
						GameManager.mainup1++;
					} else {
						// With too few coins, the coins and level stay unchanged and only the
						// panel is shown; nothing in this class hides it again. notenoughpanel
						// must be assigned for this branch.
						notenoughpanel.SetActive (true);
					}
				}
				// Puts the new level in the first character and keeps the other four. Since a
				// level stays within 1 to 6 it is one digit, so the string stays five characters
				// long. This runs on every path, writing back the same digit when nothing was
				// bought; "21111" becomes "31111" after a purchase.
				GameManager.up1 = string.Empty + GameManager.mainup1 + GameManager.up1.Substring(1,4);
				break;
			case 1:
				if (GameManager.mainup2 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup2 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup2 - 1];
						GameManager.mainup2++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				// Splice for position 1: the first character, the new digit, then the last three.
				// With "32111" and mainup2 raised to 3 this gives "3" + "3" + "111" = "33111".
				GameManager.up1 = GameManager.up1.Substring(0,1) + GameManager.mainup2 + GameManager.up1.Substring(2,3);
				break;
			case 2:
				if (GameManager.mainup3 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup3 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup3 - 1];
						GameManager.mainup3++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				// Splice for position 2: the first two characters, the new digit, then the last
				// two.
				GameManager.up1 = GameManager.up1.Substring(0,2) + GameManager.mainup3 + GameManager.up1.Substring(3,2);
				break;
			case 3:
				if (GameManager.mainup4 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup4 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup4 - 1];
						GameManager.mainup4++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				// Splice for position 3: the first three characters, the new digit, then the last
				// one.
				GameManager.up1 = GameManager.up1.Substring(0,3) + GameManager.mainup4 + GameManager.up1.Substring(4,1);
				break;
			case 4:
				if (GameManager.mainup5 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup5 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup5 - 1];
						GameManager.mainup5++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				// Splice for position 4: the first four characters followed by the new digit, with
				// nothing after it.
				GameManager.up1 = GameManager.up1.Substring(0,4) + GameManager.mainup5;
				break;
			}
			break;
		// Car position 1 repeats the same five branches, writing into up2.
		case 1:
			switch (no) {
			case 0:
				if (GameManager.mainup1 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup1 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup1 - 1];
						GameManager.mainup1++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				// Substring(1, 4) needs up2 to hold at least five characters, or it throws before
				// anything is written.
				GameManager.up2 = string.Empty + GameManager.mainup1 + GameManager.up2.Substring(1,4);
				break;
			case 1:
				if (GameManager.mainup2 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup2 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup2 - 1];
						GameManager.mainup2++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up2 = GameManager.up2.Substring(0,1) + GameManager.mainup2 + GameManager.up2.Substring(2,3);
				break;
			case 2:
				if (GameManager.mainup3 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup3 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup3 - 1];
						GameManager.mainup3++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up2 = GameManager.up2.Substring(0,2) + GameManager.mainup3 + GameManager.up2.Substring(3,2);
				break;
			case 3:
				if (GameManager.mainup4 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup4 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup4 - 1];
						GameManager.mainup4++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up2 = GameManager.up2.Substring(0,3) + GameManager.mainup4 + GameManager.up2.Substring(4,1);
				break;
			case 4:
				// A fifth-stat purchase at level 4 costs up_prize[3] = 800.
				if (GameManager.mainup5 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup5 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup5 - 1];
						GameManager.mainup5++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up2 = GameManager.up2.Substring(0,4) + GameManager.mainup5;
				break;
			}
			break;
		// Car position 2 writes into up3.
		case 2:
			switch (no) {
			case 0:
				if (GameManager.mainup1 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup1 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup1 - 1];
						GameManager.mainup1++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up3 = string.Empty + GameManager.mainup1 + GameManager.up3.Substring(1,4);
				break;
			case 1:
				if (GameManager.mainup2 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup2 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup2 - 1];
						GameManager.mainup2++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up3 = GameManager.up3.Substring(0,1) + GameManager.mainup2 + GameManager.up3.Substring(2,3);
				break;
			case 2:
				// At level 1 the third stat costs 200; with 150 coins the panel opens and up3 gets
				// its old digit back.
				if (GameManager.mainup3 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup3 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup3 - 1];
						GameManager.mainup3++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up3 = GameManager.up3.Substring(0,2) + GameManager.mainup3 + GameManager.up3.Substring(3,2);
				break;
			case 3:
				if (GameManager.mainup4 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup4 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup4 - 1];
						GameManager.mainup4++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up3 = GameManager.up3.Substring(0,3) + GameManager.mainup4 + GameManager.up3.Substring(4,1);
				break;
			case 4:
				if (GameManager.mainup5 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup5 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup5 - 1];
						GameManager.mainup5++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up3 = GameManager.up3.Substring(0,4) + GameManager.mainup5;
				break;
			}
			break;
		// Car position 3 writes into up4.
		case 3:
			switch (no) {
			case 0:
				if (GameManager.mainup1 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup1 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup1 - 1];
						GameManager.mainup1++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up4 = string.Empty + GameManager.mainup1 + GameManager.up4.Substring(1,4);
				break;
			case 1:
				if (GameManager.mainup2 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup2 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup2 - 1];
						GameManager.mainup2++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up4 = GameManager.up4.Substring(0,1) + GameManager.mainup2 + GameManager.up4.Substring(2,3);
				break;
			case 2:
				if (GameManager.mainup3 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup3 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup3 - 1];
						GameManager.mainup3++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up4 = GameManager.up4.Substring(0,2) + GameManager.mainup3 + GameManager.up4.Substring(3,2);
				break;
			case 3:
				// With mainup4 already 6, the branch only rewrites the same digit 6 into up4.
				if (GameManager.mainup4 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup4 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup4 - 1];
						GameManager.mainup4++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up4 = GameManager.up4.Substring(0,3) + GameManager.mainup4 + GameManager.up4.Substring(4,1);
				break;
			case 4:
				if (GameManager.mainup5 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup5 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup5 - 1];
						GameManager.mainup5++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up4 = GameManager.up4.Substring(0,4) + GameManager.mainup5;
				break;
			}
			break;
		// Car position 4 writes into up5.
		case 4:
			switch (no) {
			case 0:
				if (GameManager.mainup1 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup1 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup1 - 1];
						GameManager.mainup1++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up5 = string.Empty + GameManager.mainup1 + GameManager.up5.Substring(1,4);
				break;
			case 1:
				if (GameManager.mainup2 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup2 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup2 - 1];
						GameManager.mainup2++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up5 = GameManager.up5.Substring(0,1) + GameManager.mainup2 + GameManager.up5.Substring(2,3);
				break;
			case 2:
				if (GameManager.mainup3 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup3 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup3 - 1];
						GameManager.mainup3++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up5 = GameManager.up5.Substring(0,2) + GameManager.mainup3 + GameManager.up5.Substring(3,2);
				break;
			case 3:
				if (GameManager.mainup4 < 6) {
					// From level 5 the fourth stat costs 1000 and reaches the cap of 6.
					if (GameManager.coins >= up_prize [GameManager.mainup4 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup4 - 1];
						GameManager.mainup4++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up5 = GameManager.up5.Substring(0,3) + GameManager.mainup4 + GameManager.up5.Substring(4,1);
				break;
			case 4:
				if (GameManager.mainup5 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup5 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup5 - 1];
						GameManager.mainup5++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up5 = GameManager.up5.Substring(0,4) + GameManager.mainup5;
				break;
			}
			break;
		// Car position 5 writes into up6.
		case 5:
			switch (no) {
			case 0:
				if (GameManager.mainup1 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup1 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup1 - 1];
						GameManager.mainup1++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up6 = string.Empty + GameManager.mainup1 + GameManager.up6.Substring(1,4);
				break;
			case 1:
				if (GameManager.mainup2 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup2 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup2 - 1];
						GameManager.mainup2++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up6 = GameManager.up6.Substring(0,1) + GameManager.mainup2 + GameManager.up6.Substring(2,3);
				break;
			case 2:
				if (GameManager.mainup3 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup3 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup3 - 1];
						GameManager.mainup3++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up6 = GameManager.up6.Substring(0,2) + GameManager.mainup3 + GameManager.up6.Substring(3,2);
				break;
			case 3:
				if (GameManager.mainup4 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup4 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup4 - 1];
						GameManager.mainup4++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up6 = GameManager.up6.Substring(0,3) + GameManager.mainup4 + GameManager.up6.Substring(4,1);
				break;
			case 4:
				if (GameManager.mainup5 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup5 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup5 - 1];
						GameManager.mainup5++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up6 = GameManager.up6.Substring(0,4) + GameManager.mainup5;
				break;
			}
			break;
		// Car position 6 writes into up7.
		case 6:
			switch (no) {
			case 0:
				if (GameManager.mainup1 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup1 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup1 - 1];
						GameManager.mainup1++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up7 = string.Empty + GameManager.mainup1 + GameManager.up7.Substring(1,4);
				break;
			case 1:
				if (GameManager.mainup2 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup2 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup2 - 1];
						GameManager.mainup2++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up7 = GameManager.up7.Substring(0,1) + GameManager.mainup2 + GameManager.up7.Substring(2,3);
				break;
			case 2:
				if (GameManager.mainup3 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup3 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup3 - 1];
						GameManager.mainup3++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up7 = GameManager.up7.Substring(0,2) + GameManager.mainup3 + GameManager.up7.Substring(3,2);
				break;
			case 3:
				if (GameManager.mainup4 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup4 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup4 - 1];
						GameManager.mainup4++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up7 = GameManager.up7.Substring(0,3) + GameManager.mainup4 + GameManager.up7.Substring(4,1);
				break;
			case 4:
				if (GameManager.mainup5 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup5 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup5 - 1];
						GameManager.mainup5++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up7 = GameManager.up7.Substring(0,4) + GameManager.mainup5;
				break;
			}
			break;
		// Car position 7 writes into up8.
		case 7:
			switch (no) {
			case 0:
				if (GameManager.mainup1 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup1 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup1 - 1];
						GameManager.mainup1++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up8 = string.Empty + GameManager.mainup1 + GameManager.up8.Substring(1,4);
				break;
			case 1:
				if (GameManager.mainup2 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup2 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup2 - 1];
						GameManager.mainup2++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up8 = GameManager.up8.Substring(0,1) + GameManager.mainup2 + GameManager.up8.Substring(2,3);
				break;
			case 2:
				if (GameManager.mainup3 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup3 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup3 - 1];
						GameManager.mainup3++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up8 = GameManager.up8.Substring(0,2) + GameManager.mainup3 + GameManager.up8.Substring(3,2);
				break;
			case 3:
				if (GameManager.mainup4 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup4 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup4 - 1];
						GameManager.mainup4++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up8 = GameManager.up8.Substring(0,3) + GameManager.mainup4 + GameManager.up8.Substring(4,1);
				break;
			case 4:
				if (GameManager.mainup5 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup5 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup5 - 1];
						GameManager.mainup5++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up8 = GameManager.up8.Substring(0,4) + GameManager.mainup5;
				break;
			}
			break;
		// Car position 8, the last, writes into up9.
		case 8:
			switch (no) {
			case 0:
				if (GameManager.mainup1 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup1 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup1 - 1];
						GameManager.mainup1++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up9 = string.Empty + GameManager.mainup1 + GameManager.up9.Substring(1,4);
				break;
			case 1:
				if (GameManager.mainup2 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup2 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup2 - 1];
						GameManager.mainup2++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up9 = GameManager.up9.Substring(0,1) + GameManager.mainup2 + GameManager.up9.Substring(2,3);
				break;
			case 2:
				if (GameManager.mainup3 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup3 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup3 - 1];
						GameManager.mainup3++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up9 = GameManager.up9.Substring(0,2) + GameManager.mainup3 + GameManager.up9.Substring(3,2);
				break;
			case 3:
				if (GameManager.mainup4 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup4 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup4 - 1];
						GameManager.mainup4++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				GameManager.up9 = GameManager.up9.Substring(0,3) + GameManager.mainup4 + GameManager.up9.Substring(4,1);
				break;
			case 4:
				if (GameManager.mainup5 < 6) {
					if (GameManager.coins >= up_prize [GameManager.mainup5 - 1]) {
						GameManager.coins -= up_prize [GameManager.mainup5 - 1];
						GameManager.mainup5++;
					} else {
						notenoughpanel.SetActive (true);
					}
				}
				// "12345" with mainup5 raised from 5 to 6 becomes "1234" + "6" = "12346".
				GameManager.up9 = GameManager.up9.Substring(0,4) + GameManager.mainup5;
				break;
			}
			break;
		}
		// Copies the balance into temp_coins on every call, whether a level was bought, refused or
		// already at the cap.
		GameManager.temp_coins = GameManager.coins;
	}
}
