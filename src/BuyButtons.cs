/*
 * Handles clicks on the store's purchase dialog and chooses what to do from the object's name. Buy
 * charges the price of the car at CameraMov.currentpos, adds it to GameManager's owned list and
 * hides the dialog. When coins fall short, Buy shows the not-enough-money panel instead. Cancel
 * buttons only hide their parent.
 */
using UnityEngine;

public class BuyButtons : MonoBehaviour {
	public GameObject PriceTag;
	public GameObject NotEnoughMoney;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		if(gameObject.name.Contains("Buy")){
		// Prices are offset by one from positions, so position 3 reads car_prizes[2].
		if(GameManager.coins >= GameManager.car_prizes[CameraMov.currentpos-1]){
			Debug.Log("buy");
			GameManager.coins -= GameManager.car_prizes[CameraMov.currentpos-1];
			GameManager.temp_coins = GameManager.coins;
			// Owned cars are kept as positions joined by '|', and other scripts check ownership
			// with Contains on this string.
			GameManager.khridicar = GameManager.khridicar +"|"+CameraMov.currentpos;
			transform.parent.gameObject.SetActive(false);
			PriceTag.SetActive(false);
		}else {
				Debug.Log("no enough");
				NotEnoughMoney.SetActive(true);
				transform.parent.gameObject.SetActive(false);
				}
		}
		if(gameObject.name.Contains("Cancel")){
			transform.parent.gameObject.SetActive(false);
		}
		if(gameObject.name.Contains("CancelNotEnough")){
			transform.parent.gameObject.SetActive(false);
		}
	}
}
