/*
 * Drives the game through the same typed commands the example program reads, with each command
 * running frames of 1/60 s of game time. The constructor sends console output to a writer and
 * boots from a fresh empty prefs file, and xUnit makes a new instance for each test, so no test
 * sees another's saved values or log. Assertions then read active objects by name, the prefs, Time
 * and the captured text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-ins keep static state: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as example/ does and drives its scenes with the same typed commands.
/// </summary>
public class GameTests {

	const string NoAds = "com.moto.robot.pizza.delivery.noads";
	const string LevelPack = "com.moto.robot.pizza.delivery.unlocklevels";

	/// <summary>
	/// Collects everything printed through Debug.Log and Console, so ad and URL messages can be
	/// checked as text.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	public GameTests () {
		// Must come before Start: booting already logs, and later writes must not reach the real
		// console.
		Console.SetOut (output);
		// GetTempFileName makes an empty file, which PlayerPrefs.Load reads as no keys at all.
		Scenes.Start (Path.GetTempFileName ());
	}

	static void Do (params string[] commands) {
		foreach (string command in commands)
			Scenes.Do (command);
	}

	/// <summary>
	/// From the menu to MainLevel, built but not yet started.
	/// </summary>
	static void ToLevel () { Do ("wait 0.6", "Play", "Retry"); }

	/// <summary>
	/// Find skips inactive objects and returns null for them, so this throws when the object is
	/// hidden or gone.
	/// </summary>
	static Vector3 At (string name) { return GameObject.Find (name).transform.position; }

	/// <summary>
	/// Each axis is compared after rounding both sides to 3 decimal places, which absorbs float
	/// drift from repeated per-frame steps.
	/// </summary>
	static void AssertNear (Vector3 expected, Vector3 actual) {
		Assert.Equal (expected.x, actual.x, 3);
		Assert.Equal (expected.y, actual.y, 3);
		Assert.Equal (expected.z, actual.z, 3);
	}

	/// <summary>
	/// Paused means time stopped, the resume menu shown and the pause button hidden; running means
	/// the reverse.
	/// </summary>
	static void AssertPaused (bool paused) {
		Assert.Equal (paused ? 0 : 1, Time.timeScale);
		Assert.Equal (paused, GameObject.Find ("ResumeMenuParent") != null);
		Assert.Equal (!paused, GameObject.Find ("Pausemenu") != null);
	}

	[Fact]
	public void BootMarksTheFirstLaunchRequestsAnAdAndLoadsTheMenu () {
		// 24 frames: the boot scripts have started but Menu is not loaded yet; the next 12 frames
		// show it lands between 0.4 and 0.6 s.
		Do ("wait 0.4");
		Assert.Equal (1, PlayerPrefs.GetInt ("isFirstTimeLaunch"));
		Assert.True (AdMobAndroid.isInterstitalReady ());
		Assert.Equal ("", Application.loadedLevelName);
		Do ("wait 0.2");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("GameConfigs"));
	}

	[Fact]
	public void AdsSkipTheFirstLaunchThenShowTheInterstitialThenTheVideo () {
		Do ("wait 3.1");
		Assert.DoesNotContain ("shown", output.ToString ());
		// MainLevel's timer is built at 30 s, so 34 s of waiting ends it and loads LevelFail.
		Do ("Play", "Retry", "wait 34");
		Assert.Equal ("LevelFail", Application.loadedLevelName);
		Assert.Contains ("interstitial shown", output.ToString ());
		Do ("Home", "wait 3");
		Assert.Contains ("video ad shown", output.ToString ());
	}

	[Fact]
	public void ProductsBoughtBeforeAreGrantedAtBootAndNoAdIsRequestedOrShown () {
		// These run after the boot objects' Awake, which happened inside Start, but before the
		// first frame calls their Start.
		GoogleIAB.markBoughtForTest (NoAds);
		GoogleIAB.markBoughtForTest (LevelPack);
		PlayerPrefs.SetInt ("isFirstTimeLaunch", 2);
		Do ("wait 3.1");
		Assert.Equal (2, PlayerPrefs.GetInt ("isFirstTimeLaunch"));
		Assert.Equal (1, PlayerPrefs.GetInt ("NoAdsBuy"));
		Assert.Equal (20, PlayerPrefs.GetInt ("TotalLevelsUnlocked"));
		Assert.False (AdMobAndroid.isInterstitalReady ());
		Assert.DoesNotContain ("shown", output.ToString ());
	}

	[Fact]
	public void TheStoreGrantsAProductOnlyOnceItIsBought () {
		// The store answers unpaid here, so neither purchase writes a key.
		Do ("wait 0.6", "Store", "Noads", "Levels");
		Assert.False (PlayerPrefs.HasKey ("NoAdsBuy"));
		Assert.False (PlayerPrefs.HasKey ("TotalLevelsUnlocked"));
		GoogleIAB.markBoughtForTest (NoAds);
		Do ("Noads");
		Assert.Equal (1, PlayerPrefs.GetInt ("NoAdsBuy"));
		Assert.False (PlayerPrefs.HasKey ("TotalLevelsUnlocked"));
		GoogleIAB.markBoughtForTest (LevelPack);
		Do ("Levels");
		Assert.Equal (20, PlayerPrefs.GetInt ("TotalLevelsUnlocked"));
	}

	[Fact]
	public void MoreOpensTheDeveloperPage () {
		Do ("wait 0.6", "More");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=", output.ToString ());
	}

	[Fact]
	public void MenuButtonsLoadTheirScenes () {
		Do ("wait 0.6");
		// The steps chain: each button is clicked in the scene that the step before it loaded.
		foreach (var (button, scene) in new[] { ("Play", "LevelSelection"), ("Home", "Menu"), ("Settings", "Settings"), ("Home", "Menu"),
				("Store", "Store"), ("Next", "LevelSelection"), ("Retry", "MainLevel") }) {
			Do (button);
			Assert.Equal (scene, Application.loadedLevelName);
		}
	}

	/// <summary>
	/// arrivals: each element's name and the seconds after the scene starts that it lands in its place.
	/// </summary>
	[Theory]
	[InlineData ("Menu", "tittle 1.3 Play 1.7 Settings 2.2 store 2.7")]
	[InlineData ("LevelSelection", "title 1.3 next 1.7 prev 1.7 home 2.2")]
	[InlineData ("Settings", "title 1.3 sound 1.4 home 1.9 more 2.1")]
	[InlineData ("Store", "title 1.3 Levels 1.7 home 2.2 noads 2.7")]
	[InlineData ("LevelFail", "title 1.3 home 1.4 retry 1.9 more 2.1")]
	public void ScreensSlideInOneAfterAnother (string scene, string arrivals) {
		Do ("wait 0.6");
		Application.LoadLevel (scene);
		// The first frame applies the load and builds the scene; the second runs its Start, so
		// timing is measured from there.
		Do ("wait", "wait");
		float start = Time.time;
		string[] words = arrivals.Split (' ');
		var landed = new Dictionary<string, float> ();
		for (int i = 0; i < words.Length; i += 2)
			Assert.Equal (-1500, At (words [i]).x);
		while (Time.time < start + 3) {
			Do ("wait");
			for (int i = 0; i < words.Length; i += 2) {
				if (!landed.ContainsKey (words [i]) && At (words [i]).x == 0)
					landed [words [i]] = Time.time - start;
			}
		}
		// Arrival is seen at the first frame at x 0, so up to one frame (about 0.017 s) late is
		// allowed, and 0.001 s early for float time.
		for (int i = 0; i < words.Length; i += 2)
			Assert.InRange (landed [words [i]], float.Parse (words [i + 1]) - 0.001f, float.Parse (words [i + 1]) + 0.02f);
	}

	[Fact]
	public void LocksShowForTheLevelsNotUnlocked () {
		// The extra frame lets LevelSelection's Start run before the locks are checked.
		Do ("wait 0.6", "Play", "wait");
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalLevelsUnlocked"));
		for (int n = 2; n <= 20; n++)
			Assert.NotNull (GameObject.Find ("Lock" + n));
		// Going Home and back rebuilds LevelSelection, so the new count is read again.
		PlayerPrefs.SetInt ("TotalLevelsUnlocked", 7);
		Do ("Home", "Play", "wait");
		for (int n = 2; n <= 20; n++)
			Assert.Equal (n > 7, GameObject.Find ("Lock" + n) != null);
	}

	[Fact]
	public void SoundButtonsSetTheVolumeAndTheIcons () {
		Do ("wait 0.6", "Settings", "AudioUnMute");
		Assert.Equal (0, AudioListener.volume);
		Assert.Null (GameObject.Find ("sound_on"));
		Assert.NotNull (GameObject.Find ("sound_off"));
		Do ("AudioMute");
		Assert.Equal (1, AudioListener.volume);
		Assert.NotNull (GameObject.Find ("sound_on"));
		Assert.Null (GameObject.Find ("sound_off"));
	}

	[Fact]
	public void EscapeAndThePauseButtonsStopAndRestartTime () {
		// ToLevel leaves MainLevel built; this frame runs its Start.
		ToLevel ();
		Do ("wait");
		AssertPaused (false);
		Do ("Escape");
		AssertPaused (true);
		Do ("Escape");
		AssertPaused (false);
		Do ("Pause");
		AssertPaused (true);
		Do ("Resume");
		AssertPaused (false);
	}

	[Fact]
	public void PauseMenuRetryRestartsTheLevelAndHomeGoesToTheMenu () {
		ToLevel ();
		// 30 frames forward move the player off the origin, so the position check shows Retry
		// really rebuilt the level.
		Do ("UpArrow 0.5", "Pause", "Retry", "wait");
		Assert.Equal ("MainLevel", Application.loadedLevelName);
		AssertNear (new Vector3 (), At ("player"));
		Assert.Equal (3, PlayerPrefs.GetInt ("health"));
		AssertPaused (false);
		Do ("Pause", "Home");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void TheTimerCountsDownAndFailsTheLevelWhenTimeIsUp () {
		ToLevel ();
		// Set before the first frame, so Start reads 65 s, shown as 01:05.
		GameObject.Find ("timer").GetComponent<timerscript> ().time_to_complete = 65;
		Text shown = GameObject.Find ("timertext").GetComponent<Text> ();
		Do ("wait");
		Assert.Equal ("01:05", shown.text);
		Do ("wait 5");
		Assert.Equal ("01:00", shown.text);
		// After 65 s the display reads 00:00, yet the level fails only within the following
		// second.
		Do ("wait 60");
		Assert.Equal ("00:00", shown.text);
		Assert.Equal ("MainLevel", Application.loadedLevelName);
		Do ("wait 1");
		Assert.Equal ("LevelFail", Application.loadedLevelName);
	}

	[Fact]
	public void PlayermoveDrivesWhereItFacesByKeysAndButtons () {
		// Speed 5 times deltaTime 1/60 per frame.
		float step = 5 / 60f;
		ToLevel ();
		Do ("UpArrow 1");
		AssertNear (new Vector3 (0, 0, 60 * step), At ("player"));
		// Each key's first step still goes the old way: it turns after it moves.
		Do ("RightArrow 1");
		// Frame 1 still moves along z, the other 59 along x: x 59 steps, z 60+1.
		AssertNear (new Vector3 (59 * step, 0, 61 * step), At ("player"));
		Do ("DownArrow 1");
		// One more step along x, then 59 back along z: 61−59 leaves 2.
		AssertNear (new Vector3 (60 * step, 0, 2 * step), At ("player"));
		Do ("LeftArrow 1");
		AssertNear (new Vector3 (step, 0, step), At ("player"));
		Do ("Front");
		// One step back along x, then it faces forward again, yaw 0.
		AssertNear (new Vector3 (0, 0, step), At ("player"));
		Assert.Equal (0, GameObject.Find ("player").transform.eulerAngles.y);
	}

	[Fact]
	public void PlayercontrollerMovesBySpeedEachFrameFromTheAxes () {
		ToLevel ();
		Do ("RightArrow 1");
		Do ("wait 0.1");
		// 60 frames at 0.1 give 6 units; the 0.1 s wait with no key shows it stops once released.
		AssertNear (new Vector3 (6, 0, 0), At ("playercontroller"));
		Assert.Equal (90, GameObject.Find ("playercontroller").transform.eulerAngles.y);
		Do ("UpArrow 1");
		AssertNear (new Vector3 (6, 0, -6), At ("playercontroller"));
	}

	[Fact]
	public void MovementscriptBodyStaysPutWithoutInputAndIsPushedAlongX () {
		ToLevel ();
		Do ("wait 1");
		// Built at x 5, it gets no force without input, so a second of physics leaves it there.
		AssertNear (new Vector3 (5, 0, 0), At ("movementscript"));
		Do ("RightArrow 1");
		Assert.True (At ("movementscript").x > 6);
		Assert.Equal (0, At ("movementscript").y);
		Assert.Equal (0, At ("movementscript").z);
	}

	[Fact]
	public void TheTireSpinsAndTheCameraFollowsThePlayer () {
		ToLevel ();
		Do ("UpArrow 0.5");
		// 30 frames leave the tire turned 30 degrees, one a frame.
		Assert.Equal (30, GameObject.Find ("tire").transform.eulerAngles.x, 3);
		// The camera keeps a fixed offset of 7 up and 14.5 behind.
		AssertNear (At ("player") + new Vector3 (0, 7, -14.5f), At ("camera"));
	}

	[Fact]
	public void DrivingIntoADestinationShowsItsHelpAndRemovesIt () {
		ToLevel ();
		// 51 frames bring the player to z 4.25, within the two 0.5 radii of the Destination at z
		// 5, so its trigger has fired.
		Do ("UpArrow 0.85");
		Assert.NotNull (GameObject.Find ("help1"));
		Assert.Null (GameObject.Find ("help2"));
		Assert.NotNull (GameObject.Find ("Destination"));
		// The Destination is removed only a little after the trigger shows its help.
		Do ("wait 0.2");
		Assert.Null (GameObject.Find ("Destination"));
		// Destination1 sits at z 10, reached by the next second forward.
		Do ("UpArrow 1", "wait 0.2");
		Assert.NotNull (GameObject.Find ("help2"));
		Assert.Null (GameObject.Find ("Destination1"));
	}
}
