/*
 * Builds both scenes in code: Register sets a 1280 by 720 screen and registers Splash as scene 0
 * and Game as scene 1. Small helpers make named objects at a local position under a parent, plus
 * buttons, labels, sliders and animations with one half-second clip per state. Game and Race wire
 * the menus, store, camera, nine player cars, road, coins, powers, traffic, race HUD and end
 * panel, setting each script's fields to the objects it uses. Panels that start hidden are
 * deactivated only after their children are built.
 */
using UnityEngine;

/// <summary>
/// Builds the game's two scenes in code, as the engine's loader would from the scene files: the
/// scripts on the objects that their code expects, with their fields set.
/// </summary>
public static class Scenes {
	public static void Register () {
		Screen.width = 1280;
		Screen.height = 720;
		Engine.Register(0, Splash);
		Engine.Register(1, Game);
	}

	static GameObject Make (string name, GameObject parent, float x = 0, float y = 0, float z = 0) {
		GameObject go = new GameObject(name);
		// With a null parent the object sits at the scene root; otherwise x, y and z are offsets
		// from the parent.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Button (string name, GameObject parent, float x = 0, float y = 0) {
		GameObject go = Make(name, parent, x, y);
		// Program checks this collider before sending a tap or press, so disabling it makes the
		// button refuse input.
		go.AddComponent<BoxCollider>();
		go.AddComponent<UIButton>();
		return go;
	}

	static UILabel Label (string name, GameObject parent, string text = "") {
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static UISlider Slider (string name, GameObject parent, float value = 1) {
		UISlider slider = Make(name, parent).AddComponent<UISlider>();
		slider.sliderValue = value;
		return slider;
	}

	/// <summary>An Animation holding one state for each name.</summary>
	static Animation Anim (GameObject go, params string[] states) {
		Animation anim = go.AddComponent<Animation>();
		// Each clip is added under its own name, so a state can be played by that name.
		foreach (string state in states) anim.AddClip(new AnimationClip { name = state, length = 0.5f }, state);
		return anim;
	}

	static void Splash () {
		GameObject splash = Make("Splash", null);
		// The loading slider starts at 0.
		splash.AddComponent<SplashPilot>().slider = Slider("LoadSlider", splash, 0);
	}

	static void Game () {
		GameObject ui = Make("UI Root", null);
		GameObject manager = Make("GameManager", null);
		GameManager gm = manager.AddComponent<GameManager>();
		manager.AddComponent<Adm>();

		// The title menu.
		GameObject title = Make("TitleMenu", ui);
		gm.title_menu = title;
		GameObject play = Button("Play", title, 0, 0.2f);
		GameObject rate = Button("Rate", title, -0.6f, -0.6f);
		GameObject sound = Button("Sound", title, 0, -0.6f);
		GameObject signIn = Button("SignIn", title, 0.6f, -0.6f);
		GameObject titleLabel = Make("Title", title, 0, 0.7f);
		StartButton playButton = play.AddComponent<StartButton>();
		// The play button's StartButton holds the animations of the title's five parts, in this
		// order: play, rate, sound, sign-in, title.
		playButton.anim = new Animation[] { Anim(play, "PlayBackAnimation"), Anim(rate, "RateBackAnimation"),
			Anim(sound, "SoundBackAnimation"), Anim(signIn, "SignInBackAnim"), Anim(titleLabel, "TitleEndAnim") };
		rate.AddComponent<StartButton>();
		sound.AddComponent<StartButton>().sound_sprite = sound.AddComponent<UISprite>();
		GameObject ach = Button("AchButton", title, 0.6f, -0.9f);
		ach.AddComponent<AchButton>();
		// The achievements button starts inactive, and SignInButton holds it as AchButton.
		ach.SetActive(false);
		SignInButton signInButton = signIn.AddComponent<SignInButton>();
		signInButton.label = Label("SignInLabel", signIn, "Sign In");
		signInButton.AchButton = ach;

		// The car store: StoreMNG sits on the store, two levels above its buttons.
		GameObject store = Make("StoreMenu", ui);
		gm.store_menu = store;
		StoreMNG storeMng = store.AddComponent<StoreMNG>();
		GameObject storePanel = Make("StorePanel", store);
		GameObject upgradePanel = Make("UpgradePanel", store);
		GameObject steerPanel = Make("SteerPanel", store);
		GameObject priceTag = Make("PriceTag", storePanel, 0, 0.5f);
		UILabel prize = Label("PrizeLabel", priceTag);
		GameObject buyPanel = Make("BuyPanel", store);
		GameObject notEnough = Make("NotEnoughPanel", store);
		// Buy and Cancel share the price tag and the not-enough panel. The CancelNotEnough buttons
		// get neither field.
		foreach (string name in new string[] { "Buy", "Cancel" }) {
			BuyButtons buy = Button(name, buyPanel).AddComponent<BuyButtons>();
			buy.PriceTag = priceTag;
			buy.NotEnoughMoney = notEnough;
		}
		Button("CancelNotEnough", notEnough).AddComponent<BuyButtons>();
		buyPanel.SetActive(false);
		notEnough.SetActive(false);

		GameObject next = Button("Next", storePanel, 0.8f, 0);
		GameObject prev = Button("Prev", storePanel, -0.8f, 0);
		GameObject key = Button("Key", storePanel, 0, -0.7f);
		GameObject upgrade = Button("Upgrade", storePanel, 0.6f, -0.7f);
		GameObject steerSetting = Button("SSetting", storePanel, -0.6f, -0.7f);
		GameObject owned = Make("Owned", storePanel, 0, 0.5f);
		owned.AddComponent<UISprite>().spriteName = "Owned";
		// UpStMNG gets the upgrade button, the steering button and the Owned sprite, in that
		// order.
		store.AddComponent<UpStMNG>().buttons = new GameObject[] { upgrade, steerSetting, owned };

		GameObject[] cars = new GameObject[9];
		for (int i = 0; i < 9; i++) cars[i] = PlayerCar(i, ui);
		// Next, Prev and Key share the price, buy and not-enough fields, and Next and Prev each
		// point at the other. Only Key gets the coin and engine labels, the nine cars and the
		// colliders of all five store buttons.
		NePrButtonClick[] nepr = { next.AddComponent<NePrButtonClick>(), prev.AddComponent<NePrButtonClick>(), key.AddComponent<NePrButtonClick>() };
		foreach (NePrButtonClick button in nepr) {
			button.PriceTag = priceTag;
			button.BuyPanel = buyPanel;
			button.NotEnoughMoneyPanel = notEnough;
			button.prize_label = prize;
		}
		nepr[0].OppositeButton = prev;
		nepr[1].OppositeButton = next;
		nepr[2].coin_label = Label("CoinLabel", storePanel);
		nepr[2].start_engine = Label("StartEngineLabel", store);
		nepr[2].cars = cars;
		nepr[2].allbuttons = new BoxCollider[] { next.GetComponent<BoxCollider>(), prev.GetComponent<BoxCollider>(),
			key.GetComponent<BoxCollider>(), upgrade.GetComponent<BoxCollider>(), steerSetting.GetComponent<BoxCollider>() };
		// Key is the only store button with an AudioSource.
		key.AddComponent<AudioSource>();

		// The upgrade panel: five stats, each a price label, a bar and a "+" button three levels under StoreMNG.
		upgrade.AddComponent<OpenCloseStore>().oppositepanel = upgradePanel;
		// Upgrade opens the upgrade panel, and this Back returns to the store panel, both through
		// oppositepanel.
		Button("Back", upgradePanel, -0.8f, 0.8f).AddComponent<OpenCloseStore>().oppositepanel = storePanel;
		GameObject upNotEnough = Make("UpNotEnoughPanel", upgradePanel);
		Button("CancelNotEnough", upNotEnough).AddComponent<BuyButtons>();
		upNotEnough.SetActive(false);
		GameObject rows = Make("Stats", upgradePanel);
		storeMng.labels = new UILabel[5];
		storeMng.sliders = new UISlider[5];
		// Row i gets Price(i+1), Bar(i+1) starting at 0, and Up(i+1) at y = 0.4 - 0.2i, so Up1
		// sits at 0.4 and Up5 at -0.4. All five share the upgrade panel's not-enough panel.
		for (int i = 0; i < 5; i++) {
			storeMng.labels[i] = Label("Price" + (i + 1), rows);
			storeMng.sliders[i] = Slider("Bar" + (i + 1), rows, 0);
			Button("Up" + (i + 1), rows, 0.8f, 0.4f - i * 0.2f).AddComponent<StoreUpgradeButton>().notenoughpanel = upNotEnough;
		}
		upgradePanel.SetActive(false);

		// The steering choice.
		steerSetting.AddComponent<SteerButtons>().oppositepanel = steerPanel;
		SteerMNG steer = steerPanel.AddComponent<SteerMNG>();
		// SteerMNG holds the two marks, TiltRight first and SteerRight second.
		steer.rights = new GameObject[] { Make("TiltRight", steerPanel), Make("SteerRight", steerPanel) };
		Button("Tilt", steerPanel, -0.4f, 0).AddComponent<SteerButtons>();
		Button("Steer", steerPanel, 0.4f, 0).AddComponent<SteerButtons>();
		// Only this Back gets an oppositepanel; Tilt and Steer get none.
		Button("Back", steerPanel, -0.8f, 0.8f).AddComponent<SteerButtons>().oppositepanel = storePanel;
		steerPanel.SetActive(false);
		// The store is hidden only after all its panels are built.
		store.SetActive(false);

		// The house ad, its buttons two levels under the panel that they close.
		GameObject myAd = Make("MyAdMenu", ui);
		GameObject adPanel = Make("AdPanel", myAd);
		Button("Texture", adPanel).AddComponent<AdButton>().store_menu = store;
		Button("Close", adPanel, 0.8f, 0.8f).AddComponent<AdButton>().store_menu = store;
		myAd.SetActive(false);

		// The main camera: the title's and the race's, and the store's when CameraMov is on.
		GameObject cam = Make("Main Camera", null, 0, 5, -20);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		CameraAdjust adjust = cam.AddComponent<CameraAdjust>();
		adjust.title_menu = title;
		adjust.store_menu = store;
		// CameraMov starts disabled, and CameraAdjust turns it on when the store opens.
		cam.AddComponent<CameraMov>().enabled = false;
		Check check = cam.AddComponent<Check>();
		check.myad_menu = myAd;
		check.store_menu = store;
		cam.AddComponent<CameraShake>();

		// Race needs the cars for their HUD labels and the store panel for the end panel's Back.
		Race(gm, ui, cars, storePanel);

		// The rest of the scene: the scaled background, the characters and the item database.
		GameObject back = Make("BackgroundButton", ui);
		back.AddComponent<BoxCollider>();
		ButtonResize resize = Make("Background", back).AddComponent<ButtonResize>();
		resize.width = 640;
		resize.height = 360;
		GameObject people = Make("Characters", null, 130, 0, 130);
		CharAnim charAnim = people.AddComponent<CharAnim>();
		// Six idle clips, Idle0 to Idle5, are shared by the two characters.
		charAnim.clips = new AnimationClip[6];
		for (int i = 0; i < 6; i++) charAnim.clips[i] = new AnimationClip { name = "Idle" + i };
		charAnim.chars = new Animation[] { Make("Driver", people).AddComponent<Animation>(), Make("Mechanic", people).AddComponent<Animation>() };
		GameObject items = Make("Inventory", null);
		items.AddComponent<InvDatabase>().items.AddRange(new InvBaseItem[] {
			new InvBaseItem { id = 1, name = "Helmet", minItemLevel = 1, maxItemLevel = 5 },
			new InvBaseItem { id = 2, name = "Gloves", minItemLevel = 2, maxItemLevel = 8 } });
		items.AddComponent<EquipItems>().itemIDs = new int[] { 1, 2, 7 };
	}

	/// <summary>A player car: inactive until a race starts, on the road's start line.</summary>
	static GameObject PlayerCar (int i, GameObject ui) {
		// Every player car starts at (2.2, -10, -75), tagged car and inactive. Program and the
		// scripts find the racing car by this tag.
		GameObject car = Make("Car" + i, null, 2.2f, -10, -75);
		car.tag = "car";
		car.AddComponent<Rigidbody>();
		car.AddComponent<BoxCollider>();
		VehicleDamage damage = car.AddComponent<VehicleDamage>();
		damage.hardCrashSound = Make("HardCrash", car).AddComponent<AudioSource>();
		damage.lowCrashSound = Make("LowCrash", car).AddComponent<AudioSource>();
		damage.spark = Make("Spark", car).AddComponent<ParticleEmitter>();
		// The blast object is made at the scene root, not under the car, and starts inactive.
		damage.blast = Make("Blast" + i, null);
		damage.blast.SetActive(false);
		Make("Body", car).AddComponent<MeshFilter>();
		RCCCarControllerV2 rcc = car.AddComponent<RCCCarControllerV2>();
		rcc.FrontLeftWheelCollider = Make("FrontLeftWheel", car, -0.8f, -0.3f, 1.3f).AddComponent<WheelCollider>();
		VehicleGUI gui = car.AddComponent<VehicleGUI>();
		gui.arrow = new Texture2D();
		gui.tachoMeter = new Texture2D();
		Looper looper = car.AddComponent<Looper>();
		looper.Shield = Make("ShieldEffect", car);
		looper.Shield.AddComponent<Shield_Demo>();
		// Looper holds the shield effect as Shield, and the effect starts inactive.
		looper.Shield.SetActive(false);
		Magnet magnet = car.AddComponent<Magnet>();
		GameObject[] cubes = new GameObject[7];
		// Seven cubes, MagnetCube1 to MagnetCube7, each go to their own Magnet field.
		for (int c = 0; c < 7; c++) cubes[c] = Make("MagnetCube" + (c + 1), car);
		magnet.cube1 = cubes[0]; magnet.cube2 = cubes[1]; magnet.cube3 = cubes[2]; magnet.cube4 = cubes[3];
		magnet.cube5 = cubes[4]; magnet.cube6 = cubes[5]; magnet.cube7 = cubes[6];
		car.SetActive(false);
		return car;
	}

	/// <summary>The road, its coins and powers, the traffic, the race HUD and the end panel.</summary>
	static void Race (GameManager gm, GameObject ui, GameObject[] cars, GameObject storePanel) {
		int coinLayer = LayerMask.NameToLayer("Coin");
		GameObject[] groups = new GameObject[12];
		GameObject road = null;
		// There are three road sections 142 apart in z, at 0, 142 and 284. After the loop, road is
		// the last section, which carries the power generator.
		for (int s = 0; s < 3; s++) {
			road = Make("Road" + s, null, 0, 0, 142 * s);
			road.AddComponent<BoxCollider>();
			GameObject triggers = Make("Triggers", road);
			foreach (string name in new string[] { "Looper", "FinalLooper", "PowerLooper" }) {
				// The Looper trigger sits at local z 140 and the other two at 71, all at y -10.
				BoxCollider trigger = Make(name, triggers, 0, -10, name == "Looper" ? 140 : 71).AddComponent<BoxCollider>();
				trigger.isTrigger = true;
			}
			for (int g = 0; g < 4; g++) {
				// Group s*4+g fills the twelve slots. For example, section 1 with g = 2 goes to
				// slot 6 at local z 25 + 60 = 85, with its three coins 4 apart.
				GameObject group = groups[s * 4 + g] = Make("Coins", road, 0, -11, 25 + g * 30);
				for (int c = 0; c < 3; c++) {
					GameObject coin = Make("Coin", group, 0, 0, c * 4);
					coin.layer = coinLayer;
					coin.AddComponent<CapsuleCollider>().isTrigger = true;
				}
			}
		}
		Make("CoinGeneration", null).AddComponent<CoinGeneration>().coins = groups;
		// PowerGeneration sits at z 100 on the last section. Its four powers start at local y -100
		// under it.
		PowerGeneration powers = Make("PowerGeneration", road, 0, 0, 100).AddComponent<PowerGeneration>();
		powers.powers = new GameObject[4];
		string[] powerNames = { "Magnet", "Shield", "Health", "DoubleCoin" };
		for (int i = 0; i < 4; i++) {
			powers.powers[i] = Make(powerNames[i], powers.gameObject, 0, -100, 0);
			powers.powers[i].AddComponent<BoxCollider>().isTrigger = true;
			powers.powers[i].AddComponent<AudioSource>();
		}

		GameObject traffic = Make("CarAI", null);
		CarAI carAI = traffic.AddComponent<CarAI>();
		carAI.cars = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			// There are six traffic cars with speeds 8, 10, up to 18, each inactive until CarAI
			// places it.
			GameObject aiCar = carAI.cars[i] = Make("AICar" + i, traffic, 0, -10, 0);
			aiCar.AddComponent<BoxCollider>();
			aiCar.AddComponent<CarAISpeed>().speed = 8 + 2 * i;
			aiCar.SetActive(false);
		}

		// The race HUD: the pause menu, nitro, health, pedals, power bars, labels and overtaking tokens.
		GameObject hud = Make("RaceHUD", ui);
		GameObject pause = Button("Pause", hud, 0.9f, 0.9f);
		GameObject bg = Make("BG", hud);
		GameObject resume = Button("Resume", hud);
		GameObject menu = Button("Menu", hud);
		Anim(pause, "PauseEndAnim", "PauseAnim");
		Anim(bg, "BGAnim", "BGEndAnim");
		Anim(resume, "ResumeAnim", "ResumeEndAnim");
		Anim(menu, "MenuAnim", "MenuEndAnim");
		foreach (GameObject go in new GameObject[] { pause, bg, resume, menu }) go.AddComponent<TimeScaleIndependentAnimation>();
		// Each pause part's PauseButton lists the other three parts.
		pause.AddComponent<PauseButton>().objs = new GameObject[] { bg, resume, menu };
		resume.AddComponent<PauseButton>().objs = new GameObject[] { pause, bg, menu };
		menu.AddComponent<PauseButton>().objs = new GameObject[] { pause, bg, resume };
		// Resume and Menu start with their colliders off, so at race start only Pause takes taps.
		resume.GetComponent<BoxCollider>().enabled = false;
		menu.GetComponent<BoxCollider>().enabled = false;

		UISlider nitro = Slider("NitroSlider", hud);
		Button("Nitro", nitro.gameObject).AddComponent<NitrousClick>();
		// HealthBar resets to full whenever it is enabled, which happens each time the HUD is
		// shown.
		Slider("HealthBar", hud).gameObject.AddComponent<HealthBar>();
		Button("Acce", hud, 0.8f, -0.8f).AddComponent<CarMainButton>();
		Button("Break", hud, -0.8f, -0.8f).AddComponent<CarMainButton>();
		gm.magnet_slider = Slider("MagnetSlider", hud);
		gm.shield_slider = Slider("ShieldSlider", hud);
		gm.double_slider = Slider("DoubleSlider", hud);
		// The three power bars start hidden, and GameManager shows each one while its power runs.
		gm.magnet_slider.gameObject.SetActive(false);
		gm.shield_slider.gameObject.SetActive(false);
		gm.double_slider.gameObject.SetActive(false);
		gm.kms_label = Label("KmsLabel", hud);
		UILabel gear = Label("GearLabel", hud);
		UILabel speed = Label("SpeedLabel", hud);
		// All nine cars share one gear label and one speed label.
		foreach (GameObject car in cars) {
			car.GetComponent<VehicleGUI>().gear = gear;
			car.GetComponent<VehicleGUI>().speed = speed;
		}
		ScoreTenMng tens = Make("ScoreTen", hud).AddComponent<ScoreTenMng>();
		tens.tenscore = Label("TenScoreLabel", tens.gameObject);
		// The tokens form four columns of five, at x -0.3, -0.1, 0.1 and 0.3, given to ScoreTenMng
		// as score1 to score4.
		GameObject[][] lanes = new GameObject[4][];
		for (int l = 0; l < 4; l++) {
			lanes[l] = new GameObject[5];
			for (int t = 0; t < 5; t++) {
				lanes[l][t] = Make("Token" + (l + 1) + t, tens.gameObject, -0.3f + 0.2f * l, -0.8f, 0);
				lanes[l][t].AddComponent<AllScoreDisable>();
			}
		}
		tens.score1 = lanes[0]; tens.score2 = lanes[1]; tens.score3 = lanes[2]; tens.score4 = lanes[3];
		// ShowHud turns the HUD and the nitro slider on and off together.
		gm.race_hud = new GameObject[] { hud, nitro.gameObject };
		hud.SetActive(false);

		// The end panel, closed by its Back.
		GameObject end = Make("EndPanel", ui);
		gm.end_panel = end;
		gm.end_kms = Label("EndKms", end);
		gm.end_tenscore = Label("EndTenScore", end);
		gm.end_coins = Label("EndCoins", end);
		gm.end_highscore = Label("EndHighScore", end);
		Button("Back", end).AddComponent<OpenCloseStore>().oppositepanel = storePanel;
		end.SetActive(false);
	}
}
