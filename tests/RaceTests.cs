/*
 * These tests drive races through the inherited Play helpers: Race() starts one, Do() plays
 * scripted steps such as press, tap, hit, enter, key and wait and returns what was printed, and
 * the asserts read HUD text, slider bars, object positions and static state on GameManager and
 * other game classes. Every test except the power-generation one starts with Race(). Values set
 * before Race(), such as GameManager.khridicar or coins, carry into the race. Wait lengths are
 * tuned against the game's timers, so changing a duration in game code shifts the numbers here.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Driving, nitro, the road, power-ups, the magnet, traffic, crashes and the pause.</summary>
public class RaceTests : Play {
	/// <summary>
	/// Four hits from AICar5 at full health end the car, as FourHitsWreckTheCar shows through
	/// VehicleDamage.isLive; tests call this to finish a race.
	/// </summary>
	void Crash () { Do("hit AICar5", "hit AICar5", "hit AICar5", "hit AICar5"); }

	/// <summary>
	/// Reads the world z position, not the local one, so road segments and cars under different
	/// parents can be compared.
	/// </summary>
	static float Z (string name) { return Get(name).transform.position.z; }

	[Fact]
	public void PedalsDriveTheCarAndTheHudShowsSpeedGearAndDistance () {
		// Three seconds on the accelerator give 60 km/h in gear 2 and about 24.8 km on the
		// counter. The label shows 24, so the distance is cut off rather than rounded.
		Race();
		Do("press Acce", "wait 3");
		Assert.Equal("60\nKM/H", Text("SpeedLabel"));
		Assert.Equal("2", Text("GearLabel"));
		Assert.Equal(24.8f, GameManager.kms, 1);
		Assert.Equal("24", Text("KmsLabel"));
		// Releasing the accelerator and braking for one second brings the car back to 0 km/h and
		// gear 1.
		Do("release Acce", "press Break", "wait 1");
		Assert.Equal("0\nKM/H", Text("SpeedLabel"));
		Assert.Equal("1", Text("GearLabel"));
	}

	[Fact]
	public void NitroDrainsTheFullBarThenRefillsIt () {
		// A full bar lasts three seconds of nitro: after 2 s a third is left, and by 3.1 s nitro
		// is off. The bar is at 0.5 after about 22.6 s of refilling, so a full refill takes
		// roughly 45 s.
		Race();
		Do("tap Nitro", "wait 2");
		Assert.True(RCCCarControllerV2.isNitro);
		Assert.Equal(1 / 3f, Bar("NitroSlider"), 2);
		Do("wait 1.1");
		Assert.False(RCCCarControllerV2.isNitro);
		Do("wait 22.5");
		Assert.Equal(0.5f, Bar("NitroSlider"), 2);
	}

	[Fact]
	public void NitroStartsOnlyFromAFullBarAndTheWreckEndsIt () {
		Race();
		// The second tap comes just after the bar empties and starts nothing. After 46 s the bar
		// is full again and a tap starts nitro.
		Do("tap Nitro", "wait 3.1", "tap Nitro", "wait 0.1");
		Assert.False(RCCCarControllerV2.isNitro);
		Do("wait 46", "tap Nitro", "wait 0.1");
		Assert.True(RCCCarControllerV2.isNitro);
		// Within 0.02 s of the wreck, nitro stops, the bar is reset to full and then hidden.
		Crash();
		Do("wait 0.02");
		Assert.False(RCCCarControllerV2.isNitro);
		Assert.Equal(1, Bar("NitroSlider"));
		Assert.False(Shown("NitroSlider"));
	}

	[Fact]
	public void LooperMovesTheRoadAheadAndExitsLayCoinsAndPowersAgain () {
		// Entering Looper moves Road0 ahead to z 426 and raises loopercounter to 4.
		Race();
		Do("enter Looper");
		Assert.Equal(426, Z("Road0"));
		Assert.Equal(4, GameManager.loopercounter);
		// Every Coins group is moved off the road to x 100, and one collider is disabled. This
		// lets the FinalLooper exit prove that it both replaces each group in a lane and turns its
		// colliders back on.
		var groups = Engine.Objects.FindAll(g => g.name == "Coins");
		foreach (GameObject g in groups) g.transform.localPosition = new Vector3(100, -11, 0);
		groups[0].transform.GetComponentInChildren<CapsuleCollider>().enabled = false;
		Do("exit FinalLooper");
		float[] lanes = { -4.30f, -1.14f, 2.3f, 5.7f };
		Assert.All(groups, g => Assert.Contains(g.transform.localPosition.x, lanes));
		Assert.All(groups[0].GetComponentsInChildren<CapsuleCollider>(), c => Assert.True(c.enabled));
		// Magnet is parked at y 5. After the PowerLooper exit, exactly one power sits at the shown
		// height of -11.5, and Magnet no longer stays at 5.
		Get("Magnet").transform.localPosition = new Vector3(0, 5, 0);
		Do("exit PowerLooper");
		Assert.Single(new[] { "Magnet", "Shield", "Health", "DoubleCoin" }, p => Get(p).transform.localPosition.y == -11.5f);
		Assert.NotEqual(5, Get("Magnet").transform.localPosition.y);
	}

	[Fact]
	public void LooperMovesOneSegmentForTriggersWithinATenthOfASecond () {
		Race();
		// Two entries at the same moment move the road only once, leaving Road1 at 142. An entry
		// 0.1 s later moves it again by 426 (142 + 426 = 568), and the counter goes up only once
		// more, to 5.
		Do("enter Looper", "enter Looper");
		Assert.Equal(142, Z("Road1"));
		Do("wait 0.1", "enter Looper");
		Assert.Equal(568, Z("Road1"));
		Assert.Equal(5, GameManager.loopercounter);
	}

	[Fact]
	public void PowerGenerateShowsOnePowerInOneOfTheLanes () {
		// Calls the generator directly, with no race. Each call must leave exactly one power at
		// -11.5 and the other three at -100. Over 60 calls, all four powers and all four lane x
		// values must turn up.
		string[] names = { "Magnet", "Shield", "Health", "DoubleCoin" };
		float[] lanes = { -4.30f, -1.14f, 2.3f, 5.7f };
		var powers = new HashSet<string>();
		var xs = new HashSet<float>();
		for (int i = 0; i < 60; i++) {
			PowerGeneration.PowerGenerate();
			string shown = Assert.Single(names, p => Get(p).transform.localPosition.y == -11.5f);
			Assert.All(names, p => Assert.True(p == shown || Get(p).transform.localPosition.y == -100));
			Assert.Contains(Get(shown).transform.localPosition.x, lanes);
			powers.Add(shown);
			xs.Add(Get(shown).transform.localPosition.x);
		}
		Assert.Equal(4, powers.Count);
		Assert.Equal(4, xs.Count);
	}

	[Fact]
	public void PowerUpsTurnOnWithBarsThatRunOutAfterTheirTime () {
		Race();
		// At level 1 a hit costs 0.25 and a Health pick-up adds 0.05, so one hit and then Health
		// leave 0.75 + 0.05 = 0.80. Magnet, Shield and DoubleCoin each last 8 s: their bars are at
		// half after 4 s and all are off by 8.1 s.
		Do("hit AICar5");
		Do("enter Health");
		Do("enter Magnet", "enter Shield", "enter DoubleCoin");
		Assert.Contains("HealthBar: 0.80", Do("show"));
		Assert.True(GameManager.isMagnet && GameManager.isShield && GameManager.isDoubleCoin);
		Assert.True(Shown("ShieldEffect"));
		// Picking up the Shield moves its object down to y -100, the same height the generator
		// uses for a hidden power.
		Assert.Equal(-100, Get("Shield").transform.localPosition.y);
		Do("wait 4");
		foreach (string bar in new[] { "MagnetSlider", "ShieldSlider", "DoubleSlider" }) Assert.Equal(0.5f, Bar(bar), 2);
		Do("wait 4.1");
		Assert.False(GameManager.isMagnet || GameManager.isShield || GameManager.isDoubleCoin);
		Assert.False(Shown("MagnetSlider") || Shown("ShieldSlider") || Shown("DoubleSlider") || Shown("ShieldEffect"));
	}

	[Fact]
	public void TheShieldThatRunsOutIsTheRacingCarsAfterAnotherCarRaced () {
		// khridicar "0|1" owns cars 0 and 1. The steps race car 0, go back to the store, race car
		// 1, go back again, race car 0, and let its shield run out after 9 s. The asserts check
		// that car 0 is shown and that the effect turned off.
		GameManager.khridicar = "0|1";
		Race();
		Do("tap Pause", "tap Menu", "wait 2", "tap Next", "tap Key", "wait 2.5", "tap Pause", "tap Menu", "wait 2");
		Do("tap Prev", "tap Key", "wait 2.5", "enter Shield", "wait 9");
		Assert.True(Shown("Car0"));
		Assert.False(Shown("ShieldEffect"));
	}

	[Fact]
	public void MagnetCollectsTheCoinsAheadOneEach () {
		Race();
		// Over 7 s with the magnet, six coins come in one at a time. The group is lifted above y
		// -1, and all of its colliders are turned off, so no coin is counted twice.
		Do("enter Magnet", "press Acce", "wait 7");
		Assert.Equal(6, GameManager.coins);
		Assert.True(Get("Coins").transform.position.y > -1);
		Assert.DoesNotContain(Get("Coins").GetComponentsInChildren<CapsuleCollider>(), c => c.enabled);
	}

	[Theory]
	[InlineData(false, 0)]
	[InlineData(true, 12)]
	public void MagnetCoinsCountTwiceUnderDoubleCoinAndNoneWithoutMagnet (bool magnet, int coins) {
		Race();
		// Without the magnet, no coins are taken on this stretch. With it, DoubleCoin doubles the
		// six coins to 12.
		Do(magnet ? "enter Magnet" : "wait 0", "enter DoubleCoin", "press Acce", "wait 7");
		Assert.Equal(coins, GameManager.coins);
	}

	[Fact]
	public void TrafficKeepsThreeCarsAheadAndPassingThemScores () {
		Race();
		// After 16 s, exactly three AICar objects are active, each ahead of a point 30 units
		// behind the player. Passing them raised tenscore, and the label mirrors it.
		Do("press Acce", "wait 16");
		var traffic = Engine.Objects.FindAll(g => g.name.StartsWith("AICar") && g.activeInHierarchy);
		Assert.Equal(3, traffic.Count);
		Assert.All(traffic, g => Assert.True(g.transform.position.z > Z("Car0") - 30));
		Assert.True(GameManager.tenscore >= 3);
		Assert.Equal("" + GameManager.tenscore, Text("TenScoreLabel"));
	}

	[Theory]
	[InlineData(-4.617407f, "Token1")]
	[InlineData(-1.197571f, "Token2")]
	[InlineData(2.410218f, "Token3")]
	[InlineData(5.770412f, "Token4")]
	[InlineData(0f, "Token1")]
	public void PassingInALaneFliesATokenOfItsRow (float x, string row) {
		Race();
		// Each call flies the next token of the row picked by x, so two calls show tokens 0 and 1
		// but not 2. An x of 0 matches none of the four lane values and lands in Token1's row.
		// After 3.1 s both tokens are hidden and back at y -0.8, and each counted one point.
		ScoreTenMng.CallAnim(x);
		ScoreTenMng.CallAnim(x);
		Assert.True(Shown(row + "0") && Shown(row + "1"));
		Assert.False(Shown(row + "2"));
		Do("wait 3.1");
		Assert.Equal(2, GameManager.tenscore);
		Assert.Equal("2", Text("TenScoreLabel"));
		Assert.False(Shown(row + "0") || Shown(row + "1"));
		Assert.Equal(-0.8f, Get(row + "0").transform.localPosition.y);
	}

	[Fact]
	public void FourHitsWreckTheCarAndTheEndPanelShowsTheRace () {
		// Starting with 100 coins makes the coins earned in this race readable as coins - 100 on
		// the end panel.
		GameManager.coins = 100;
		Race();
		Do("enter Magnet", "press Acce", "wait 16");
		Crash();
		// Distance is read at the moment of the wreck. The end panel's value may be at most one
		// unit higher, because the car stops moving after the blast.
		float crashKms = GameManager.kms;
		Assert.False(VehicleDamage.isLive);
		Assert.True(Shown("Blast0"));
		Assert.Contains("Interstitial shown.", Do("wait 6"));
		Assert.True(Shown("EndPanel") && Shown("StoreMenu"));
		Assert.False(Shown("Car0") || Shown("RaceHUD") || Shown("AICar5"));
		float kms = GameManager.kms;
		Assert.InRange(kms, crashKms, crashKms + 1);
		Assert.True(kms > 300 && GameManager.tenscore >= 3 && GameManager.coins > 100);
		Assert.Equal("" + (int)kms, Text("EndKms"));
		Assert.Equal("" + GameManager.tenscore, Text("EndTenScore"));
		Assert.Equal("" + (GameManager.coins - 100), Text("EndCoins"));
		Assert.Equal("" + (int)kms, Text("EndHighScore"));
		// The high score survives a restart, so it is saved and not only kept in memory.
		Restart();
		Assert.Equal(kms, GameManager.highscore);
	}

	[Theory]
	[InlineData(false, "0.00")]
	[InlineData(true, "0.05")]
	public void FourthHitEndsTheCarUnlessAHealthPickUpCameBetween (bool pickUp, string left) {
		// The first Health pick-up comes at full health and adds nothing, so three hits leave
		// 0.25. Without a second pick-up, the fourth hit takes it to 0.00 and the car blows up.
		// With one, 0.30 - 0.25 leaves 0.05 and the car lives on.
		Race();
		Do("enter Health");
		Do("hit AICar5", "hit AICar5", "hit AICar5");
		if (pickUp) Do("enter Health");
		Do("hit AICar5");
		Assert.Contains("HealthBar: " + left, Do("show"));
		Assert.Equal(pickUp, VehicleDamage.isLive);
		Assert.Equal(!pickUp, Shown("Blast0"));
	}

	[Fact]
	public void NoDamageFromCarsRoadsOrUnderTheShield () {
		Race();
		// Retagging AICar4 as "car" checks that objects with that tag deal no damage. Road hits
		// and hits under the shield do not count either. Once the 8 s shield ends, a hit costs the
		// usual 0.25.
		Get("AICar4").tag = "car";
		Do("hit AICar4", "hit Road0", "enter Shield", "hit AICar5");
		Assert.Contains("HealthBar: 1.00", Do("show"));
		Do("wait 8.1", "hit AICar5");
		Assert.Contains("HealthBar: 0.75", Do("show"));
	}

	[Fact]
	public void InterstitialOnEverySecondEndAndAShorterRaceKeepsTheHighScore () {
		// An interstitial follows both crash endings. Leaving through Pause and Menu in between
		// shows none.
		Race();
		Do("press Acce", "wait 5");
		Crash();
		Assert.Contains("Interstitial shown.", Do("wait 6"));
		float best = GameManager.highscore;
		Assert.DoesNotContain("Interstitial", Do("tap Back", "tap Key", "wait 2.5", "tap Pause", "tap Menu", "wait 1.2"));
		Do("tap Key", "wait 2.5");
		Crash();
		Assert.Contains("Interstitial shown.", Do("wait 6"));
		// The second race never accelerates, so it scores 0 km, and the high score from the first
		// race stays.
		Assert.Equal("0", Text("EndKms"));
		Assert.Equal(best, GameManager.highscore);
		Assert.Equal("" + (int)best, Text("EndHighScore"));
	}

	[Fact]
	public void PauseStopsTheRaceResumeGoesOnAndMenuGoesBackToTheStore () {
		Race();
		// While paused, timeScale is 0, audio is paused and the car stays put. The three pause
		// animations still reach 0.6 of their length after 0.3 s, so they do not depend on scaled
		// time.
		Do("press Acce", "wait 1", "tap Pause");
		float z = Z("Car0");
		Do("wait 0.3");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.Equal(z, Z("Car0"));
		Assert.Equal(0.6f, Get("Resume").GetComponent<Animation>()["ResumeAnim"].normalizedTime, 2);
		Assert.Equal(0.6f, Get("Menu").GetComponent<Animation>()["MenuAnim"].normalizedTime, 2);
		Assert.Equal(0.6f, Get("BG").GetComponent<Animation>()["BGAnim"].normalizedTime, 2);
		Do("tap Resume", "wait 0.3");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Z("Car0") > z);
		// Menu leaves the car shown for one second, and by 1.2 s the race is gone and the store is
		// back at level 1.
		Do("tap Pause", "tap Menu", "wait 1");
		Assert.True(Shown("Car0"));
		Do("wait 0.2");
		Assert.False(Shown("Car0") || Shown("RaceHUD"));
		Assert.True(Shown("StoreMenu"));
		Assert.Equal(1, GameManager.current_level);
	}

	[Fact]
	public void EscapePausesOnlyOnceAndPowersWaitWhilePaused () {
		Race();
		// Resume and Menu refuse taps before any pause. Escape pauses like the Pause button, and a
		// second Pause tap is refused.
		string refused = Do("tap Resume", "tap Menu");
		Assert.Contains("Resume takes no taps now", refused);
		Assert.Contains("Menu takes no taps now", refused);
		// The magnet bar stays full through 2 s of pause, so power timers run on scaled time.
		// Starting a new race from the menu clears the magnet.
		Do("enter Magnet", "key Escape", "wait 2");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Bar("MagnetSlider"), 2);
		Assert.Contains("Pause takes no taps now", Do("tap Pause"));
		Do("tap Menu", "wait 1.2", "tap Key", "wait 2.5");
		Assert.False(GameManager.isMagnet || Shown("MagnetSlider"));
	}
}
