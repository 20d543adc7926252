/*
 * Handles the car's trigger contacts on an endless road. Entering a "Looper" trigger moves that
 * road piece ahead. Entering a Magnet, Shield, Health or DoubleCoin pickup plays its sound, sets
 * the matching GameManager flag or calls HealthBar, then parks the pickup at local y -100 instead
 * of destroying it. Leaving triggers sends a brief RefreshCoins pulse or asks CoinGeneration or
 * PowerGeneration to spawn more.
 */
using UnityEngine;
using System.Collections;

public class Looper : MonoBehaviour {

	public GameObject Shield;
	static GameObject static_shield;

	// Use this for initialization
	void Awake () {
	
	}

	/// <summary>
	/// Gate for the Looper move: 1 allows it, 0 blocks it until DestroyRoad restores it 0.1 s
	/// later, so one entry moves only one piece.
	/// </summary>
	int onlyone = 1;

	void OnEnable () {
		// Static copy so DisableShield can be static; taken each time a car is enabled for its race.
		// DisableShield throws if called before any OnEnable.
		static_shield = Shield;
	}

	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider collider){			
		try{
			if(onlyone == 1 && collider.name.Equals("Looper")){
				
				// Moves the collider's grandparent to z = 142 × loopercounter before the counter
				// rises; with loopercounter 3 it lands at z 426. Any exception here is swallowed
				// and skips the move.
				collider.transform.parent.parent.position = new Vector3(0, 0, 142 * GameManager.loopercounter);
			     
				GameManager.loopercounter++;

            
				StartCoroutine (DestroyRoad ());
			
				onlyone = 0;
			}
		}catch{
		}

		if(collider.name.Equals("Magnet")){
			collider.gameObject.GetComponent<AudioSource>().Play();
			GameManager.isMagnet = true;
			GameManager.StartSlider();
			collider.transform.localPosition = new Vector3(collider.transform.localPosition.x,-100,collider.transform.localPosition.z);
		}

		if(collider.name.Equals("Shield")){
			
			collider.gameObject.GetComponent<AudioSource>().Play();
			Shield.SetActive(true); // 실드 켜기
			GameManager.isShield = true;
			GameManager.StartSliderShield();
			Shield.GetComponent<Shield_Demo>().StartCoroutine(Shield.GetComponent<Shield_Demo>().ChangeColor());
			collider.transform.localPosition = new Vector3(collider.transform.localPosition.x,-100,collider.transform.localPosition.z);
		}

		if(collider.name.Equals("Health")){
			
			collider.gameObject.GetComponent<AudioSource>().Play();
			HealthBar.IncreaseHealth();
			collider.transform.localPosition = new Vector3(collider.transform.localPosition.x,-100,collider.transform.localPosition.z);
		}
		
		if(collider.name.Equals("DoubleCoin")){
			
			collider.gameObject.GetComponent<AudioSource>().Play();
			GameManager.isDoubleCoin = true;
			GameManager.StartSliderDouble();
			collider.transform.localPosition = new Vector3(collider.transform.localPosition.x,-100,collider.transform.localPosition.z);
		}
	}

	void OnTriggerExit(Collider other){

		if(other.name.Equals("Looper")){
			StartCoroutine(FlagFalseCoins());
		}

		if(other.name.Equals("FinalLooper")){
			CoinGeneration.GenerateCoin();
		}	

		if(other.name.Equals("PowerLooper")){
			PowerGeneration.PowerGenerate();		
		}

	}

	IEnumerator DestroyRoad(){
		yield return new WaitForSeconds(0.1f);
		onlyone = 1;
	}
	public static bool RefreshCoins = false;

	IEnumerator FlagFalseCoins(){

		// RefreshCoins is static and stays true for only about 0.01 s of game time.
		RefreshCoins = true;
		yield return new WaitForSeconds(0.01f);
		RefreshCoins = false;

	}

	public static void DisableShield(){
		static_shield.SetActive(false);
	}
}
