/*
 * Tests the game's screens end to end by running the example's own commands through Program.Run.
 * The constructor resets the static PlayerPrefs and Status and captures standard output before
 * loading MenuPage, and tests read results from Engine.scene, object states, PlayerPrefs and
 * printed lines. Because the engine, prefs and console are all static, the tests must not run in
 * parallel. Choose and Win chain scene loads, waits and taps into the steps a player would take to
 * open or finish a mission.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game at MenuPage with cleared PlayerPrefs and Status, and drives the
/// example's scenes as the example does: taps by object name, time by frames.
/// </summary>
public class GameTests {
	/// <summary>
	/// The captured console output lets tests check ad, billing and URL lines printed by the stubs.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public GameTests () {
		// Status is cleared as well as the prefs, since both are static and would otherwise carry
		// over from the previous test.
		PlayerPrefs.DeleteAll();
		Status.zombieCount = Status.currentlevel = Status.pointsScore = Status.bonus = Status.headShotsScore = 0;
		// Output is redirected before Start, so the first scene line is captured too.
		Console.SetOut(output);
		Program.Start();
	}

	static void Run (params string[] commands) {
		foreach (string command in commands)
			Program.Run(command);
	}

	static GameObject Find (string name) {
		return Program.Find(name);
	}

	int AdsShown () {
		// Counts the lines printed by the ads stub, which prints one only after Initialize has
		// run.
		return output.ToString().Split('\n').Count(line => line.StartsWith("ads: ad shown"));
	}

	// Opens a mission from mission select, unlocking it first if it is not.
	static void Choose (int mission) {
		// Math.Max never lowers an unlock count that a test has already raised.
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, Math.Max(mission, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions)));
		// Waiting 0.1 seconds runs five frames, so the page's Start has run before the tap.
		Run("load MissionSelectPage", "wait 0.1");
		// Missions above 25 sit on the second page, 11 units to the right, so the arrow slides
		// them into view first.
		if (mission > 25) Run("tap RightArrow", "wait 0.5");
		Run("tap level" + mission, "wait 0.1");
	}

	static void Win (int mission) {
		Choose(mission);
		// 18 is the highest count the level's counters have a texture for, and 2.1 seconds runs
		// 105 frames, past the two-second delay before completion.
		Run("status zombieCount 18", "wait 2.1");
	}

	[Fact]
	public void FirstMenuVisitStoresDefaultsAndLaterVisitsKeepThem () {
		// The first frames run MenuPage's Start, which writes the defaults asserted below.
		Run("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Assert.Equal(100f, PlayerPrefs.GetFloat(GameEnums.playerHealth));
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 7);
		PlayerPrefs.SetFloat(GameEnums.playerHealth, 20);
		Run("load MenuPage", "wait 0.1");
		Assert.Equal(7, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		// The unlocked missions keep the stored 7 while health goes back to 100.
		Assert.Equal(100f, PlayerPrefs.GetFloat(GameEnums.playerHealth));
	}

	[Fact]
	public void MenuButtonsOpenTheirScreensAndMoreGames () {
		foreach (var (button, scene) in new[] { ("PlayBtn", "UpgradePage"), ("SettingBtn", "SettingPage"), ("StoreBtn", "Store") })
		{
			Run("load MenuPage", "wait 0.1", "tap " + button);
			Assert.Equal(scene, Engine.scene);
		}
		Run("load MenuPage", "wait 0.1", "tap MoregamesBtn");
		// Only the URL's scheme is checked, not the rest of the link.
		Assert.Contains("open URL: market://", output.ToString());
	}

	[Fact]
	public void SettingsOpenMoreGamesAndGoHome () {
		Run("tap SettingBtn", "wait 1.5", "tap Moregamesbtn");
		Assert.Contains("open URL: market://", output.ToString());
		Run("tap Homebtn");
		Assert.Equal("MenuPage", Engine.scene);
	}

	[Fact]
	public void StoreRequestsEachProductUnpaidAndGoesHome () {
		Run("wait 0.1", "tap StoreBtn", "wait 2");
		// A snapshot of every pref, compared after the purchases to show that nothing was written.
		string prefs = string.Join(",", PlayerPrefs.values);
		Run("tap Buybtn1", "tap Buybtn2", "tap Buybtn3", "tap noadsbtn");
		// Each product ends in a space because the billing stub prints the product name followed
		// by requested.
		foreach (string product in new[] { ".unlockguns2 ", ".unlocklevels2 ", ".unlockall2 ", ".noads " })
			Assert.Contains(product + "requested; answered unpaid", output.ToString());
		Assert.Equal(prefs, string.Join(",", PlayerPrefs.values));
		Run("tap homebtn");
		Assert.Equal("MenuPage", Engine.scene);
	}

	[Fact]
	public void LockedGunBlocksNextAndUnlockedGunIsSavedAsActive () {
		// Scrolls from the first gun to the second, which is locked while unlockdGuns is 1.
		Run("wait 0.1", "tap PlayBtn", "wait 2", "tap ScrollNextBtn", "wait 0.5");
		GUITexture message = Find("UnlockMessage").guiTexture;
		Assert.True(Find("Lock2").activeInHierarchy);
		Assert.True(message.enabled);
		Assert.Equal("unlockMessage0", message.texture.name);
		// A locked gun leaves the next button dimmed to alpha 0.2, and tapping it keeps the scene.
		Assert.Equal(0.2f, Find("NextBtn").guiTexture.color.a);
		Run("tap NextBtn", "wait 0.1");
		Assert.Equal("UpgradePage", Engine.scene);

		Run("tap ScrollPrewBtn", "wait 0.5");
		Assert.False(Find("Lock2").activeInHierarchy);
		// Gun indices start at 0, so the first gun is saved as 0.
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.currentGunActive));
		Run("tap NextBtn");
		Assert.Equal("MissionSelectPage", Engine.scene);

		// With three guns unlocked, two scrolls reach the third gun, saved as index 2.
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 3);
		Run("load UpgradePage", "wait 2", "tap ScrollNextBtn", "wait 0.5", "tap ScrollNextBtn", "wait 0.5");
		Assert.False(Find("Lock2").activeInHierarchy);
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.currentGunActive));
	}

	[Fact]
	public void BackScrollIsHiddenOnTheFirstGunAndATapThereChangesNothing () {
		Run("wait 0.1", "tap PlayBtn", "wait 2");
		Assert.False(Find("ScrollPrewBtn").activeInHierarchy);
		Run("tap ScrollPrewBtn", "wait 0.5");
		// The back button is hidden, so the tap misses and Guns stays at the x 5 it was built at.
		Assert.Equal(5f, Find("Guns").transform.position.x);
		Assert.False(Find("Lock2").activeInHierarchy);
		Run("tap NextBtn");
		Assert.Equal("MissionSelectPage", Engine.scene);
	}

	[Fact]
	public void MissionSelectOpensUnlockedMissionsThroughLoadingAndSlidesPages () {
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 20);
		Run("load MissionSelectPage", "wait 0.1", "tap level3");
		// The tap's LoadLevel takes effect at the end of that frame, so the scene is Loading until
		// its Start requests the mission scene.
		Assert.Equal("Loading", Engine.scene);
		Assert.Equal(3, PlayerPrefs.GetInt("currentlevel"));
		Run("wait 0.1");
		Assert.Equal("level3", Engine.scene);

		Run("load MissionSelectPage", "wait 0.1", "tap level20", "wait 0.1");
		// Mission 20 opens a different scene name, since there are only twelve level scenes.
		Assert.Equal("level5", Engine.scene);

		Run("load MissionSelectPage", "wait 0.1", "tap level21", "wait 0.1");
		// Mission 21 is above the 20 unlocked, so the tap changes neither the scene nor the saved
		// level.
		Assert.Equal("MissionSelectPage", Engine.scene);
		Assert.Equal(20, PlayerPrefs.GetInt("currentlevel"));

		Run("tap RightArrow", "wait 0.5");
		Assert.False(Find("RightArrow").activeInHierarchy);
		Assert.True(Find("LeftArrow").activeInHierarchy);
		// The group moves by the same 11 units that separate the two pages in the scene builder.
		Assert.Equal(-11f, Find("LevelsGroup1").transform.position.x);
		Run("tap LeftArrow", "wait 0.5");
		Assert.True(Find("RightArrow").activeInHierarchy);
		Assert.Equal(0f, Find("LevelsGroup1").transform.position.x);
	}

	[Fact]
	public void MissionCompletesTwoSecondsAfterItsKillTarget () {
		Choose(7);
		Run("status zombieCount 4", "wait 3");
		Assert.Equal("level7", Engine.scene);
		// ToKill shows mission 7's target of 5, and killed shows the current count of 4.
		Assert.Equal("count5", Find("ToKill").guiTexture.texture.name);
		Assert.Equal("count4", Find("killed").guiTexture.texture.name);
		// Reaching the target starts a two-second delay: 1.9 seconds is too early, and 0.2 more
		// passes it.
		Run("status zombieCount 5", "wait 1.9");
		Assert.Equal("level7", Engine.scene);
		Run("wait 0.2");
		Assert.Equal("LevelCompletePage", Engine.scene);
	}

	[Fact]
	public void WinUnlocksTheNextMissionAndGunsAndShowsTheScores () {
		Status.pointsScore = 1200;
		Status.bonus = 300;
		Status.headShotsScore = 4;
		Run("wait 0.1");
		Win(4);
		Assert.Equal("LevelCompletePage", Engine.scene);
		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		// The labels come in the order points, bonus, head shots.
		Assert.Equal(new[] { "1200", "300", "4" }, GUI.labels.Select(label => label.Value));
		Run("wait 2", "tap nextbtn", "wait 0.1");
		Assert.Equal("UpgradePage", Engine.scene);

		Win(29);
		// Winning mission 29 unlocks the second gun.
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Run("wait 2", "tap homeBtn");
		Assert.Equal("MenuPage", Engine.scene);
	}

	[Fact]
	public void LevelFailRetriesTheMissionsSceneShowsAnAdAndGoesHome () {
		Run("wait 0.1");
		Choose(5);
		Run("load LevelFailPage", "wait 2", "tap Retrybtn", "wait 0.1");
		Assert.Equal("level5", Engine.scene);
		// A retried mission still counts as the one chosen.
		Run("status zombieCount 3", "wait 2.1");
		Assert.Equal(6, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));

		Choose(18);
		Run("load LevelFailPage", "wait 1.4");
		// The ad shows between 1.4 and 1.6 seconds after the fail page loads.
		int ads = AdsShown();
		Run("wait 0.2");
		Assert.Equal(ads + 1, AdsShown());
		Run("wait 0.5", "tap Retrybtn", "wait 0.1");
		Assert.Equal("level7", Engine.scene);

		Run("load LevelFailPage", "wait 2", "tap homebtn");
		Assert.Equal("MenuPage", Engine.scene);
	}

	[Fact]
	public void NoAdShowsOnceAdsAreRemoved () {
		PlayerPrefs.SetString(GameEnums.NoAdsDone, "true");
		Run("wait 0.1", "load LevelFailPage", "wait 2");
		Assert.Equal(0, AdsShown());
	}

	[Fact]
	public void FollowCameraPullsBackThenSettlesAtTheTargetsHeight () {
		Choose(1);
		SmoothFollow follow = Find("Main Camera").GetComponent<SmoothFollow>();
		Run("wait 1.1");
		Vector3 camera = follow.transform.position, target = follow.target.position;
		// After 1.1 seconds the camera sits 5 times maxDistance behind the target along z,
		// directly behind it in x, to three decimal places.
		Assert.Equal(target.z - 5 * follow.maxDistance, camera.z, 3);
		Assert.Equal(target.x, camera.x, 3);
		Run("wait 4");
		float wanted = target.y + follow.height;
		// Within a 1 percent band, since the height is still settling after four more seconds.
		Assert.InRange(follow.transform.position.y, wanted * 0.99f, wanted * 1.01f);
	}
}
