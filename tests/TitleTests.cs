/*
 * These tests cover the title screen: the loading bar, the sound toggle kept in PlayerPrefs,
 * buttons that print the store page line, saving and quitting on Escape, and sign-in with the
 * leaderboard and achievements reported by GameManager1.Instance. Only the splash test calls
 * Restart(0) to start from the load. The others act on the title screen directly, and Do's printed
 * output is compared as text.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TitleTests : Play {
	/// <summary>
	/// The line printed by the Rate button and by the house ad's Texture button.
	/// </summary>
	const string Page = "OpenURL market://details?id=com.example.app";

	[Fact]
	public void SplashSliderFollowsTheLoadThenTheGameIsBuilt () {
		// The bar follows the load, at 0.3 after 0.04 s and 0.6 after 0.06 s. By 0.1 s the bar is
		// gone and the title is up.
		Restart(0);
		Do("wait 0.04");
		Assert.Equal(0.3f, Bar("LoadSlider"), 3);
		Do("wait 0.02");
		Assert.Equal(0.6f, Bar("LoadSlider"), 3);
		Do("wait 0.04");
		Assert.Null(Get("LoadSlider"));
		Assert.True(Shown("TitleMenu"));
		Assert.True(Shown("Play"));
	}

	[Fact]
	public void SoundTurnsOffAndOnAndIsKept () {
		// The saved Sound value 1 means off and 0 means on. Turning it off pauses the listener.
		Do("tap Sound");
		Assert.Equal("Sound Off", Get("Sound").GetComponent<UISprite>().spriteName);
		Assert.True(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Do("tap Sound");
		Assert.False(AudioListener.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
	}

	[Fact]
	public void SoundOffIsStillOffInTheNextRun () {
		// Escape saves before quitting, so after the restart the sound is still off and the volume
		// is 0.
		Do("tap Sound", "key Escape", "wait 0.02");
		Restart();
		Assert.Equal("Sound Off", Get("Sound").GetComponent<UISprite>().spriteName);
		Assert.True(AudioListener.pause);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void RatePrintsTheStorePage () {
		Assert.Equal(Page, Do("tap Rate").Trim());
	}

	[Fact]
	public void PlayLeavesTheTitleForTheStoreAndTheCameraEasesToCarZero () {
		Vector3 car0 = new Vector3(118.3f, 9f, 116.8f);
		// While the house ad is up, the level stays 0. After Close, the camera eases toward car 0,
		// covering 50–80% of the distance in the first 0.5 s and ending within 0.1.
		Do("tap Play", "wait 0.5");
		Assert.Equal(0, GameManager.current_level);
		Do("wait 0.2", "tap Close");
		Assert.False(Shown("TitleMenu"));
		Assert.True(Shown("StoreMenu"));
		Assert.Equal(1, GameManager.current_level);
		Assert.True(Camera.main.GetComponent<CameraMov>().enabled);
		Assert.False(Camera.main.GetComponent<CameraAdjust>().enabled);
		float before = Vector3.Distance(Camera.main.transform.position, car0);
		Do("wait 0.5");
		float after = Vector3.Distance(Camera.main.transform.position, car0);
		Assert.InRange(after, before * 0.2f, before * 0.5f);
		Do("wait 5");
		Assert.InRange(Vector3.Distance(Camera.main.transform.position, car0), 0, 0.1f);
	}

	[Theory]
	[InlineData("Close", "")]
	[InlineData("Texture", Page)]
	public void HouseAdShowsAfterPlayAndItsButtonsReturnToTheStore (string button, string printed) {
		// Close prints nothing, and Texture prints the store page. Both hide the ad and show the
		// store.
		Do("tap Play", "wait 1");
		Assert.True(Shown("MyAdMenu"));
		Assert.False(Shown("StoreMenu"));
		Assert.Equal(printed, Do("tap " + button).Trim());
		Assert.False(Shown("MyAdMenu"));
		Assert.True(Shown("StoreMenu"));
	}

	[Fact]
	public void EscapeOnTheTitleSavesAndQuits () {
		GameManager.coins = 750;
		GameManager.khridicar = "0|3";
		Do("key Escape", "wait 0.02");
		Assert.True(Engine.quit);
		// Saved values are written as key, tab and value lines in PlayerPrefs.txt.
		string saved = File.ReadAllText("PlayerPrefs.txt");
		Assert.Contains("coins\t750", saved);
		Assert.Contains("khridicar\t0|3", saved);
	}

	[Fact]
	public void SignInAtStartPostsTheHighScoreAndFirstAchievements () {
		// With a saved high score of 600, sign-in posts it. The 100 and 500 point achievements are
		// complete and the 1000 one is at 0%. After sign-out, AchButton prints nothing.
		PlayerPrefs.SetFloat("highscore", 600);
		PlayerPrefs.Save();
		Restart();
		Do("wait 0.1");
		Assert.Equal("Leader\nboard", Text("SignInLabel"));
		Assert.Contains("LEADERBOARD_ID_PLACEHOLDER: 600", Do("tap SignIn"));
		string ach = Do("tap AchButton");
		Assert.Contains("ACHIEVEMENT_100_POINTS_ID_PLACEHOLDER: 100%", ach);
		Assert.Contains("ACHIEVEMENT_500_POINTS_ID_PLACEHOLDER: 100%", ach);
		Assert.Contains("ACHIEVEMENT_1000_POINTS_ID_PLACEHOLDER: 0%", ach);
		Assert.Equal(1, PlayerPrefs.GetInt("ftg"));
		GameManager1.Instance.SignOut();
		Assert.False(GameManager1.Instance.Authenticated);
		Assert.Equal("", Do("wait 0.02", "tap AchButton"));
	}

	[Fact]
	public void SignInAskedAgainWhileUnderWayIsIgnoredAndEndsInTheLeaderboard () {
		Do("wait 0.1");
		GameManager1.Instance.SignOut();
		// A second SignIn while one is under way is ignored. Authentication finishes between 0.9
		// and 1.1 s after the tap and then opens the leaderboards.
		Do("wait 0.02", "tap SignIn");
		Assert.Contains("Ignoring repeated call", Do("tap SignIn"));
		Assert.DoesNotContain("Leaderboards", Do("wait 0.9"));
		Assert.False(GameManager1.Instance.Authenticated);
		Assert.Contains("Leaderboards", Do("wait 0.2"));
		Assert.True(GameManager1.Instance.Authenticated);
	}
}
