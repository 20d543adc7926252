/*
 * Holds the game's shared state in static fields, loads it from PlayerPrefs in Awake and writes it
 * back in SaveData. StartStore and StartRace switch between the store and the race HUD.
 * StartEndPanel shows the race results, updates and saves the high score, reports to GameManager1,
 * stops traffic and tells CameraAdjust to reopen the store. While current_level is 2, Update
 * tracks distance from the car's z and counts down the magnet, shield and double-coin powers.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public static int coins = 0, temp_coins = 0;
	public static int[] car_prizes = {500, 1000, 2000, 3000, 5000, 7500, 10000, 15000};
	public static string khridicar = "0";
	public static int current_level = 0;
	public static float highscore = 0;
	public static bool isMagnet = false, isShield = false, isDoubleCoin = false;
	public static int loopercounter = 3;
	public static int mainup1 = 1, mainup2 = 1, mainup3 = 1, mainup4 = 1, mainup5 = 1;
	public static string up1 = "11111", up2 = "11111", up3 = "11111", up4 = "11111", up5 = "11111", up6 = "11111", up7 = "11111", up8 = "11111", up9 = "11111";
	public static float maintime_magnet = 8, maintime_shield = 8, maintime_double = 8;
	public static int tenscore = 0;
	public static float kms = 0;
	/// <summary>
	/// This is added to the car's z to give kms, so a car on its start line at z = -75 reads 0.
	/// </summary>
	public static float lastposz = 75;
	public static int ad_counter = 0;
	public static int whichsteer = 0;

	public GameObject title_menu, store_menu, end_panel;
	public GameObject[] race_hud;
	public UISlider magnet_slider, shield_slider, double_slider;
	public UILabel kms_label, end_kms, end_tenscore, end_coins, end_highscore;

	/// <summary>
	/// The static power methods reach the sliders through gm, so Awake must run before any power
	/// starts.
	/// </summary>
	static GameManager gm;
	// Time left and full time of the magnet, shield and double coin powers, in that order.
	static float[] left = new float[3];
	static float[] total = new float[3];

	void Awake () {
		gm = this;
		coins = PlayerPrefs.GetInt("coins", 0);
		khridicar = PlayerPrefs.GetString("khridicar", "0");
		up1 = PlayerPrefs.GetString("up1", "11111");
		up2 = PlayerPrefs.GetString("up2", "11111");
		up3 = PlayerPrefs.GetString("up3", "11111");
		up4 = PlayerPrefs.GetString("up4", "11111");
		up5 = PlayerPrefs.GetString("up5", "11111");
		up6 = PlayerPrefs.GetString("up6", "11111");
		up7 = PlayerPrefs.GetString("up7", "11111");
		up8 = PlayerPrefs.GetString("up8", "11111");
		up9 = PlayerPrefs.GetString("up9", "11111");
		highscore = PlayerPrefs.GetFloat("highscore", 0);
		whichsteer = PlayerPrefs.GetInt("whichsteer", 0);
		// Level 0 is the title and 1 the store, and Update acts only at 2, the race.
		current_level = 0;
	}

	public void SaveData () {
		PlayerPrefs.SetInt("coins", coins);
		PlayerPrefs.SetString("khridicar", khridicar);
		PlayerPrefs.SetString("up1", up1);
		PlayerPrefs.SetString("up2", up2);
		PlayerPrefs.SetString("up3", up3);
		PlayerPrefs.SetString("up4", up4);
		PlayerPrefs.SetString("up5", up5);
		PlayerPrefs.SetString("up6", up6);
		PlayerPrefs.SetString("up7", up7);
		PlayerPrefs.SetString("up8", up8);
		PlayerPrefs.SetString("up9", up9);
		PlayerPrefs.SetFloat("highscore", highscore);
		PlayerPrefs.SetInt("whichsteer", whichsteer);
		PlayerPrefs.Save();
	}

	void ShowHud (bool show) {
		for (int i = 0; i < race_hud.Length; i++) {
			race_hud[i].SetActive(show);
		}
	}

	public void StartStore () {
		title_menu.SetActive(false);
		ShowHud(false);
		store_menu.SetActive(true);
		// A power still running when the race ended stops here, so it does not go on in the next race.
		for (int i = 0; i < 3; i++) {
			if (left[i] > 0) {
				EndPower(i);
			}
		}
	}

	public void StartRace () {
		store_menu.SetActive(false);
		ShowHud(true);
		kms = 0;
		tenscore = 0;
		// The end panel subtracts this from coins to show what the race earned.
		temp_coins = coins;
	}

	void Update () {
		if (current_level != 2)
			return;
		GameObject car = GameObject.FindGameObjectWithTag("car");
		if (car != null) {
			kms = car.transform.position.z + lastposz;
			// The label shows whole units, so 12.7 reads 12.
			kms_label.text = string.Empty + (int)kms;
		}
		for (int i = 0; i < 3; i++) {
			if (left[i] > 0) {
				left[i] -= Time.deltaTime;
				// The bar shows the fraction of time left: with 8 in total and 2 left it reads
				// 0.25. Max keeps the last frame from going below 0.
				Slider(i).sliderValue = Mathf.Max(left[i], 0) / total[i];
				if (left[i] <= 0) {
					EndPower(i);
				}
			}
		}
	}

	UISlider Slider (int i) {
		// 0 is the magnet, 1 the shield, and any other index the double coin.
		return i == 0 ? magnet_slider : i == 1 ? shield_slider : double_slider;
	}

	/// <summary>
	/// Starting a power that is already running restarts it at its full time.
	/// </summary>
	static void StartPower (int i, float time) {
		left[i] = time;
		total[i] = time;
		gm.Slider(i).gameObject.SetActive(true);
		gm.Slider(i).sliderValue = 1;
	}

	static void EndPower (int i) {
		left[i] = 0;
		gm.Slider(i).gameObject.SetActive(false);
		if (i == 0) {
			isMagnet = false;
		} else if (i == 1) {
			isShield = false;
			Looper.DisableShield();
		} else {
			isDoubleCoin = false;
		}
	}

	public static void StartSlider () {
		StartPower(0, maintime_magnet);
	}

	public static void StartSliderShield () {
		StartPower(1, maintime_shield);
	}

	public static void StartSliderDouble () {
		StartPower(2, maintime_double);
	}

	public void StartEndPanel () {
		ShowHud(false);
		end_panel.SetActive(true);
		// The high score is raised before SaveData, so a new best is stored in the same call.
		if (kms > highscore) {
			highscore = kms;
		}
		end_kms.text = string.Empty + (int)kms;
		end_tenscore.text = string.Empty + tenscore;
		end_coins.text = string.Empty + (coins - temp_coins);
		end_highscore.text = string.Empty + (int)highscore;
		SaveData();
		GameManager1.Instance.PostToLeaderboard((int)highscore);
		GameManager1.Instance.AchUnlock();
		CarAI.StopCarAIGeneration();
		// On its next Update, CameraAdjust opens the store, and StartStore ends any powers still
		// running.
		CameraAdjust.flag_menu = true;
	}
}
