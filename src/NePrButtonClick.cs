/*
 * Drives the store's Next, Prev and Key buttons; each button carries this script and acts by its
 * object name. Next and Prev step CameraMov.currentpos between 0 and 8. They show a price tag for
 * any car not listed in GameManager.khridicar. Key opens the buy panel for a car not yet owned.
 * For an owned car, Key locks the store buttons, runs an engine-start countdown and then starts
 * the race. In the same click, Key turns the GameManager upgrade levels into power-up durations
 * and HealthBar rates.
 */
using UnityEngine;
using System.Collections;

public class NePrButtonClick : MonoBehaviour {
	public GameObject OppositeButton, PriceTag, BuyPanel, NotEnoughMoneyPanel;
	public UILabel coin_label, prize_label, start_engine;
	public GameObject[] cars;
	public BoxCollider[] allbuttons;

	void OnEnable () {

		// Re-enabling the Key panel hides the countdown label and turns back on the store button
		// colliders that a Key click disabled.
		if(gameObject.name.Contains("Key")){
			start_engine.gameObject.SetActive(false);
			for(int i=0;i<allbuttons.Length;i++){
				allbuttons[i].enabled = true;
				allbuttons[i].GetComponent<UIButton>().enabled = false;
				allbuttons[i].GetComponent<UIButton>().enabled = true;
			}
		}
	}

	// Use this for initialization
	void Start () {
		if(gameObject.name.Contains("Next")){
			// Start only sets the tag's first state; after that, OnClick updates it whenever the
			// position changes.
			if(GameManager.khridicar.Contains(string.Empty+CameraMov.currentpos)){
				PriceTag.SetActive(false);
			}else {
				PriceTag.SetActive(true);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The Next object controls the Prev button and hides it at position 0, where Prev cannot
		// go lower; the Prev object hides Next at 8 in the same way.
		if(gameObject.name.Contains("Next")){
			if(CameraMov.currentpos==0){
				OppositeButton.SetActive(false);
			}else {
				OppositeButton.SetActive(true);
			}
		}
		if(gameObject.name.Contains("Prev")){
			if(CameraMov.currentpos==8){
				OppositeButton.SetActive(false);
			}else {
				OppositeButton.SetActive(true);
			}
		}
		if(gameObject.name.Contains("Key")){
			// The coin label refreshes every frame, so a purchase shows up at once.
			coin_label.text = string.Empty+GameManager.coins;
		}
		if(gameObject.name.Contains("Key")){
			// Escape in the store turns CameraMov off, enables CameraAdjust and sets its restart
			// flag.
			if(Input.GetKeyDown(KeyCode.Escape)){
				Camera.main.GetComponent<CameraMov>().enabled = false;
				Camera.main.GetComponent<CameraAdjust>().enabled = true;
				CameraAdjust.flag_restart = true;

			}
		}


	}

	void OnClick(){
		if(transform.name.Contains("Next")){
			// Clamps at 8, the last pose in CameraMov.
			if(CameraMov.currentpos==8){
				CameraMov.currentpos=8;
			}else {
				CameraMov.currentpos++;
			}

			if(GameManager.khridicar.Contains(string.Empty+CameraMov.currentpos)){
				PriceTag.SetActive(false);
			}else {
				PriceTag.SetActive(true);
				// Example: moving to position 3 shows car_prizes[2].
				prize_label.text = string.Empty + GameManager.car_prizes[CameraMov.currentpos-1];
			}
			// Changing the selection closes any open buy or not-enough-money panel.
			BuyPanel.SetActive(false);
			NotEnoughMoneyPanel.SetActive(false);
		}

		if(transform.name.Contains("Prev")){
			if(CameraMov.currentpos==0){
				CameraMov.currentpos=0;
			}else {
				CameraMov.currentpos--;
			}
			if(GameManager.khridicar.Contains(string.Empty+CameraMov.currentpos)){
				PriceTag.SetActive(false);
			}else {
				PriceTag.SetActive(true);
				prize_label.text = string.Empty + GameManager.car_prizes[CameraMov.currentpos-1];
			}
			BuyPanel.SetActive(false);
			NotEnoughMoneyPanel.SetActive(false);
		}

		if(transform.name.Contains("Key")){
			if(GameManager.khridicar.Contains(string.Empty+CameraMov.currentpos)){
				// The coroutine spreads over about two seconds, while the rest of this handler
				// finishes in the current frame.
				StartCoroutine(StartEngine());
				if(GameManager.ad_counter%2==0){
					GameObject.Find("GameManager").GetComponent<Adm>().RequestInterstitial();
				}

				// Disabling the colliders blocks store clicks during the countdown; this object's
				// OnEnable turns them back on.
				for(int i=0;i<allbuttons.Length;i++){
					allbuttons[i].enabled = false;
				}


			}else {
					BuyPanel.SetActive(true);
				Debug.Log("No");
			}

			// Called for the current position whether or not the car is owned, before the switches
			// below read mainup1 to mainup5.
			transform.parent.parent.GetComponent<StoreMNG>().SetUpgrades( CameraMov.currentpos);




			// Levels 1 to 6 give 8 plus 4 per level above 1; level 3 gives 16, and any other value
			// keeps the previous time.
			switch(GameManager.mainup1){
			case 1:
				GameManager.maintime_magnet = 8;
				break;
			case 2:
				GameManager.maintime_magnet = 12;
				break;
			case 3:
				GameManager.maintime_magnet = 16;
				break;
			case 4:
				GameManager.maintime_magnet = 20;
				break;
			case 5:
				GameManager.maintime_magnet = 24;
				break;
			case 6:
				GameManager.maintime_magnet = 28;
				break;
			}
			// The shield time uses the same 8 to 28 scale as the magnet.
			switch(GameManager.mainup2){
			case 1:
				GameManager.maintime_shield = 8;
				break;
			case 2:
				GameManager.maintime_shield = 12;
				break;
			case 3:
				GameManager.maintime_shield = 16;
				break;
			case 4:
				GameManager.maintime_shield = 20;
				break;
			case 5:
				GameManager.maintime_shield = 24;
				break;
			case 6:
				GameManager.maintime_shield = 28;
				break;
			}
			switch(GameManager.mainup3){
			case 1:
				GameManager.maintime_double = 8;
				break;
			case 2:
				GameManager.maintime_double = 12;
				break;
			case 3:
				GameManager.maintime_double = 16;
				break;
			case 4:
				GameManager.maintime_double = 20;
				break;
			case 5:
				GameManager.maintime_double = 24;
				break;
			case 6:
				GameManager.maintime_double = 28;
				break;
			}
			// Nitrous time rises unevenly: 3, 5, 7, 8, 10 and 12 for levels 1 to 6.
			switch(GameManager.mainup4){
			case 1:
				NitrousClick.time = 3;
				break;
			case 2:
				NitrousClick.time = 5;
				break;
			case 3:
				NitrousClick.time = 7;
				break;
			case 4:
				NitrousClick.time = 8;
				break;
			case 5:
				NitrousClick.time = 10;
				break;
			case 6:
				NitrousClick.time = 12;
				break;
			}

			// amount_des falls by 0.025 per level, from 0.25 to 0.125, while amount_inc rises from
			// 0.05 to 0.2.
			switch(GameManager.mainup5){
			case 1:
				HealthBar.amount_des = 0.25f;
				HealthBar.amount_inc = 0.05f;
				break;
			case 2:
				HealthBar.amount_des = 0.225f;
				HealthBar.amount_inc = 0.1f;
				break;
			case 3:
				HealthBar.amount_des = 0.2f;
				HealthBar.amount_inc = 0.125f;
				break;
			case 4:
				HealthBar.amount_des = 0.175f;
				HealthBar.amount_inc = 0.15f;
				break;
			case 5:
				HealthBar.amount_des = 0.15f;
				HealthBar.amount_inc = 0.175f;
				break;
			case 6:
				HealthBar.amount_des = 0.125f;
				HealthBar.amount_inc = 0.2f;
				break;

			}
		}
		
	}

	IEnumerator StartEngine(){

		// The car at currentpos is activated and moved along z to VehicleDamage.zvalue, keeping
		// its x and y.
		cars[CameraMov.currentpos].SetActive(true);
		Vector3 newpos = cars[CameraMov.currentpos].transform.position;
		newpos.z = VehicleDamage.zvalue;
		cars[CameraMov.currentpos].transform.position= newpos;
		GetComponent<AudioSource>().Play();
		start_engine.gameObject.SetActive(true);
		start_engine.text = "Engine Starting...\n3";
		// Four half-second waits make a 3, 2, 1, Ready countdown of two seconds.
		yield return new WaitForSeconds(0.5f);
		start_engine.text = "Engine Starting...\n2";
		yield return new WaitForSeconds(0.5f);
		start_engine.text = "Engine Starting...\n1";
		yield return new WaitForSeconds(0.5f);
		start_engine.text = "Ready...";
		yield return new WaitForSeconds(0.5f);

		// Once the countdown ends, the race systems start and current_level becomes 2, which ends
		// the store camera poses.
		RCCCarControllerV2.EngineSoundOnOffFlag = false;
		VehicleDamage.isLive = true;
		CarAI.StartCarAIGeneration();
		CameraAdjust.StartCameraAdjust();
		CarAISpeed.StartCarAISpeed();
		GameManager.current_level = 2;
		Camera.main.gameObject.GetComponent<CameraMov>().enabled = false;
		Camera.main.gameObject.GetComponent<CameraAdjust>().enabled = true;
		Camera.main.transform.localRotation = Quaternion.Euler(12.75f, 0f, 0f);
		// The camera gets a fixed race start pose before GameManager.StartRace runs.
		Camera.main.transform.position = new Vector3(0.948154f,0.0f,-200);
		GameObject.Find("GameManager").GetComponent<GameManager>().StartRace();
	}
}
