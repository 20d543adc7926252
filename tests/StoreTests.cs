/*
 * These tests cover the car store reached from the title screen: choosing a car with Next and
 * Prev, which moves the camera and sets CameraMov.currentpos, buying with GameManager.coins into
 * the owned list khridicar, upgrading, choosing steering, and the Key countdown that starts a
 * race. Each car's upgrade string has five digits, one per stat, from 1 to 6. The price is 200 ×
 * level, the bar is (level - 1) × 0.2, and level 6 shows no price. Car 0 reads up1 and car 8 reads
 * up9.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Play {
	/// <summary>
	/// The 1 s wait lets the house ad appear after Play, and Close then returns to the store with
	/// car 0 selected.
	/// </summary>
	void Store () { Do("tap Play", "wait 1", "tap Close", "wait 0.02"); }

	[Fact]
	public void NextAndPrevChooseACarWithTheCameraAndThePrice () {
		Store();
		Assert.False(Shown("PriceTag"));
		Assert.False(Shown("Prev"));
		Do("tap Next", "wait 0.5");
		Assert.Equal(1, CameraMov.currentpos);
		Assert.True(Shown("PriceTag"));
		Assert.Equal("500", Text("PrizeLabel"));
		Assert.True(Shown("Prev"));
		Assert.False(Shown("Owned"));
		Vector3 car1 = new Vector3(128f, 10.79f, 118.63f);
		float before = Vector3.Distance(Camera.main.transform.position, car1);
		Do("wait 5");
		Assert.InRange(Vector3.Distance(Camera.main.transform.position, car1), 0, before * 0.01f);
		Do("tap Prev", "wait 0.02");
		Assert.Equal(0, CameraMov.currentpos);
		Assert.False(Shown("PriceTag"));
		Assert.False(Shown("Prev"));
	}

	[Fact]
	public void NextStopsAtTheLastCarAndPrevAtTheFirstHidingTheOther () {
		Store();
		// Nine taps are more than the eight steps, so the choice stops at car 8, priced 15000,
		// with Next hidden. The same holds for Prev at car 0.
		for (int i = 0; i < 9; i++) Do("tap Next");
		Do("wait 0.1");
		Assert.Equal(8, CameraMov.currentpos);
		Assert.Equal("15000", Text("PrizeLabel"));
		Assert.False(Shown("Next"));
		Assert.True(Shown("Prev"));
		Do("tap Prev", "wait 0.02");
		Assert.True(Shown("Next"));
		for (int i = 0; i < 9; i++) Do("tap Prev");
		Do("wait 0.1");
		Assert.Equal(0, CameraMov.currentpos);
		Assert.False(Shown("Prev"));
	}

	[Fact]
	public void BuyingACarTakesItsPriceAndCancelClosesTheBuyPanel () {
		Store();
		// Key on a car not owned opens the buy panel. Buying car 1 for 500 from 1200 leaves 700,
		// adds "|1" to khridicar and shows Upgrade in place of the price.
		GameManager.coins = 1200;
		Do("tap Next", "tap Key");
		Assert.True(Shown("BuyPanel"));
		Do("tap Cancel");
		Assert.False(Shown("BuyPanel"));
		Do("tap Key", "tap Buy", "wait 0.02");
		Assert.Equal(700, GameManager.coins);
		Assert.Equal("0|1", GameManager.khridicar);
		Assert.False(Shown("BuyPanel"));
		Assert.False(Shown("PriceTag"));
		Assert.Equal("700", Text("CoinLabel"));
		Assert.True(Shown("Upgrade"));
	}

	[Theory]
	[InlineData(500, 0, "0|1", false)]
	[InlineData(499, 499, "0", true)]
	public void BuyingACarNeedsAtLeastItsPrice (int coins, int left, string owned, bool notEnough) {
		Store();
		GameManager.coins = coins;
		Do("tap Next", "tap Key", "tap Buy");
		Assert.Equal(left, GameManager.coins);
		Assert.Equal(owned, GameManager.khridicar);
		Assert.Equal(notEnough, Shown("NotEnoughPanel"));
		Assert.False(Shown("BuyPanel"));
		Do("tap CancelNotEnough");
		Assert.False(Shown("NotEnoughPanel"));
	}

	[Fact]
	public void UpgradePanelShowsFiveStatsAndUp1BuysALevel () {
		Store();
		// Up1 raises only the first stat of car 0: 1000 - 200 leaves 800, up1 becomes "21111",
		// Bar1 goes to 0.2 and Price1 to 400.
		GameManager.coins = 1000;
		Do("tap Upgrade");
		Assert.True(Shown("UpgradePanel"));
		Assert.False(Shown("StorePanel"));
		for (int i = 1; i <= 5; i++) {
			Assert.Equal("200", Text("Price" + i));
			Assert.Equal(0, Bar("Bar" + i));
		}
		Do("tap Up1");
		Assert.Equal(800, GameManager.coins);
		Assert.Equal("21111", GameManager.up1);
		Assert.Equal(0.2f, Bar("Bar1"), 3);
		Assert.Equal("400", Text("Price1"));
		Assert.Equal("200", Text("Price2"));
		Do("tap Back");
		Assert.True(Shown("StorePanel"));
		Assert.False(Shown("UpgradePanel"));
	}

	[Theory]
	[InlineData(0, "23456")]
	[InlineData(8, "66666")]
	public void UpgradePanelShowsThePriceAndBarOfEachLevel (int car, string levels) {
		// khridicar "0|8" makes car 8 owned so that its Upgrade button is shown. For "23456", stat
		// 1 shows 400 and bar 0.2, and stat 5 is at level 6 with no price and a full bar.
		GameManager.khridicar = "0|8";
		GameManager.up1 = GameManager.up9 = levels;
		Store();
		for (int i = 0; i < car; i++) Do("tap Next");
		Do("wait 0.02", "tap Upgrade");
		for (int i = 1; i <= 5; i++) {
			int level = levels[i - 1] - '0';
			Assert.Equal(level == 6 ? "" : "" + 200 * level, Text("Price" + i));
			Assert.Equal((level - 1) * 0.2f, Bar("Bar" + i), 3);
		}
	}

	[Theory]
	[InlineData("11111", 200, 0, "21111", false)]
	[InlineData("11111", 199, 199, "11111", true)]
	[InlineData("61111", 5000, 5000, "61111", false)]
	public void UpgradeNeedsEnoughCoinsAndStopsAtLevelSix (string levels, int coins, int left, string after, bool notEnough) {
		GameManager.up1 = levels;
		Store();
		GameManager.coins = coins;
		Assert.DoesNotContain("Exception", Do("tap Upgrade", "tap Up1"));
		Assert.Equal(left, GameManager.coins);
		Assert.Equal(after, GameManager.up1);
		Assert.Equal(notEnough, Shown("UpNotEnoughPanel"));
	}

	[Fact]
	public void SteeringChoiceSetsTiltOrWheelWithItsMark () {
		// whichsteer 0 is tilt and 1 is the wheel. The check mark follows the choice and is still
		// right after leaving the panel and coming back.
		Store();
		Do("tap SSetting");
		Assert.True(Shown("SteerPanel"));
		Assert.False(Shown("StorePanel"));
		Assert.True(Shown("TiltRight"));
		Assert.False(Shown("SteerRight"));
		Do("tap Steer");
		Assert.Equal(1, GameManager.whichsteer);
		Assert.True(Shown("SteerRight"));
		Assert.False(Shown("TiltRight"));
		Do("tap Back", "tap SSetting");
		Assert.True(Shown("SteerRight"));
		Assert.False(Shown("TiltRight"));
		Do("tap Tilt");
		Assert.Equal(0, GameManager.whichsteer);
		Assert.True(Shown("TiltRight"));
		Assert.False(Shown("SteerRight"));
		Do("tap Back");
		Assert.True(Shown("StorePanel"));
		Assert.False(Shown("SteerPanel"));
	}

	[Fact]
	public void KeyOnAnOwnedCarCountsDownAndStartsTheRace () {
		// The countdown shows 3, 2, 1 and Ready... half a second apart, and Next is refused while
		// it runs. Then the race opens at level 2 with the car at z -75.
		GameManager.up1 = "23456";
		Store();
		Do("tap Key", "wait 0.25");
		Assert.Equal("Engine Starting...\n3", Text("StartEngineLabel"));
		Assert.Contains("takes no taps", Do("tap Next"));
		Do("wait 0.5");
		Assert.Equal("Engine Starting...\n2", Text("StartEngineLabel"));
		Do("wait 0.5");
		Assert.Equal("Engine Starting...\n1", Text("StartEngineLabel"));
		Do("wait 0.5");
		Assert.Equal("Ready...", Text("StartEngineLabel"));
		Assert.Equal(1, GameManager.current_level);
		Do("wait 0.5");
		Assert.Equal(2, GameManager.current_level);
		Assert.True(Shown("RaceHUD"));
		Assert.False(Shown("StoreMenu"));
		Assert.True(Shown("Car0"));
		Assert.Equal(-75, Get("Car0").transform.position.z, 0);
		// With "23456", the power time 12 comes from the first digit (level 2), nitro 10 from the
		// fourth (level 5) and health loss 0.125 from the fifth (level 6).
		Assert.Equal(12, GameManager.maintime_magnet);
		Assert.Equal(10, NitrousClick.time);
		Assert.Equal(0.125f, HealthBar.amount_des);
	}

	[Theory]
	[InlineData(1, 8, 3, 0.25f, 0.05f)]
	[InlineData(2, 12, 5, 0.225f, 0.1f)]
	[InlineData(3, 16, 7, 0.2f, 0.125f)]
	[InlineData(4, 20, 8, 0.175f, 0.15f)]
	[InlineData(5, 24, 10, 0.15f, 0.175f)]
	[InlineData(6, 28, 12, 0.125f, 0.2f)]
	public void KeySetsTheRaceTimesOfTheCarsLevels (int level, float power, float nitro, float des, float inc) {
		// Setting all five digits to one level shows the table per level. Power times are 8 + 4 ×
		// (level - 1), for example 28 at level 6. Health loss per hit drops by 0.025 per level,
		// from 0.25 to 0.125.
		GameManager.up1 = new string((char)('0' + level), 5);
		Store();
		Do("tap Key");
		Assert.Equal(power, GameManager.maintime_magnet);
		Assert.Equal(power, GameManager.maintime_shield);
		Assert.Equal(power, GameManager.maintime_double);
		Assert.Equal(nitro, NitrousClick.time);
		Assert.Equal(des, HealthBar.amount_des);
		Assert.Equal(inc, HealthBar.amount_inc);
	}

	[Fact]
	public void EscapeInTheStoreGoesBackToTheTitle () {
		// Escape in the store goes back to the title at level 0 and disables CameraMov. It does
		// not quit.
		Store();
		Do("key Escape", "wait 0.1");
		Assert.False(Engine.quit);
		Assert.Equal(0, GameManager.current_level);
		Assert.True(Shown("TitleMenu"));
		Assert.False(Shown("StoreMenu"));
		Assert.False(Camera.main.GetComponent<CameraMov>().enabled);
	}
}
