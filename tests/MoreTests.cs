/*
 * Checks four things on a fresh run: the background and its collider rescale with the screen size,
 * the two characters play an idle clip, the inventory script prints what it equips, and saved
 * values come back after a restart. Each test starts from the run that Play builds, and printed
 * text is caught by swapping Console.Out.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The background, the characters, the items, saving and loading.</summary>
public class MoreTests : Play {
	[Fact]
	public void BackgroundAndItsColliderScaleWithTheScreen () {
		Assert.Equal(new Vector3(2, 2, 1), Get("Background").transform.localScale);
		Screen.width = 640;
		Screen.height = 1080;
		Do("wait 0.02");
		Assert.Equal(new Vector3(1, 3, 1), Get("Background").transform.localScale);
		Assert.Equal(new Vector3(1, 3, 1), Get("BackgroundButton").GetComponent<BoxCollider>().size);
	}

	[Fact]
	public void CharactersPlayOneOfTheSixIdleClips () {
		foreach (string name in new[] { "Driver", "Mechanic" }) {
			Animation anim = Get(name).GetComponent<Animation>();
			Assert.Matches("^Idle[0-5]$", anim.playing);
			Assert.Equal(anim.clip.name, anim.playing);
		}
	}

	[Fact]
	public void EquipItemsEquipsTheKnownItemsAndRemovesItself () {
		TextWriter output = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		// Restart rebuilds the scene, so the inventory script runs again while its Debug lines go
		// to the captured writer; Console.Out is put back straight after.
		Restart();
		Console.SetOut(output);
		Assert.Matches(@"Inventory equips Helmet \(\w+, level [1-5]\)", printed.ToString());
		Assert.Matches(@"Inventory equips Gloves \(\w+, level [2-8]\)", printed.ToString());
		Assert.Contains("Can't resolve the item ID of 7", printed.ToString());
		Assert.NotNull(Get("Inventory").GetComponent<InvEquipment>());
		Assert.Null(Get("Inventory").GetComponent<EquipItems>());
	}

	[Fact]
	public void SavedDataIsLoadedByTheNextRun () {
		GameManager.coins = 4321;
		GameManager.khridicar = "036";
		GameManager.highscore = 987.5f;
		GameManager.whichsteer = 1;
		// Sets the statics up1 to up9 by reflection to distinct text, e.g. up3 gets "32345".
		for (int i = 1; i <= 9; i++) typeof(GameManager).GetField("up" + i).SetValue(null, i + "2345");
		Get("GameManager").GetComponent<GameManager>().SaveData();
		// Restart resets every static to its first value but keeps the working folder, so these
		// values can only come from the saved prefs.
		Restart();
		Assert.Equal(4321, GameManager.coins);
		Assert.Equal("036", GameManager.khridicar);
		Assert.Equal(987.5f, GameManager.highscore);
		Assert.Equal(1, GameManager.whichsteer);
		for (int i = 1; i <= 9; i++) Assert.Equal(i + "2345", typeof(GameManager).GetField("up" + i).GetValue(null));
		// The coin label is checked only after Play and Close, so this confirms that the loaded
		// coins reach the screen.
		Do("tap Play", "wait 1", "tap Close", "wait 0.1");
		Assert.Equal("4321", Text("CoinLabel"));
	}
}
