/*
 * Drives the three level scenes through Program.Run commands and checks what the last frame drew,
 * the scene's objects and the shared statics. Statics such as Admob.showInterstitial and
 * PlayerPrefs outlive each scene, so tests reset the ad flag before they check it. Clicks are
 * screen pixels on the 1280 by 720 screen that Program sets.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Play;

public class LevelTests {
	[Fact]
	public void RunningOutOfTimeEndsTheRun() {
		// At 0.02 s a frame, 2990 frames take about 59.8 s off the 60 s limit set in Program, so
		// the run must still go on; the next 20 frames pass zero.
		Program.Run("scene level", "frames 2990");
		Assert.Empty(Drawn("Button"));
		Program.Run("frames 20");
		Assert.Equal(new[] { "REPLAY", "MENU" }, Drawn("Button"));
		Assert.False(Get<timer>("timer").enabled);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void EscapePausesAndResumesUntilTheRunEnds() {
		// A key counts only in the next frame, so each press is followed by a frame that reads it.
		Program.Run("scene level", "frames 1", "key escape", "frames 1");
		Assert.Equal((0f, true), (Time.timeScale, AudioListener.pause));
		Program.Run("key escape", "frames 1");
		Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
		// The cone hit ends the run, and after that the same key is expected to leave the listener
		// unpaused.
		Program.Run("hit truck cone", "frames 1", "key escape", "frames 1");
		Assert.False(AudioListener.pause);
	}

	// Builds the scene, lets it start, and hands on one collision.
	static void Hit(string scene, string collision) {
		// The first frame is needed because Start runs only inside Engine.Frame; the last one lets
		// OnGUI draw the panel that the asserts read.
		Program.Run("scene " + scene, "frames 1", "hit " + collision, "frames 1");
	}

	[Fact]
	public void TruckLevelEndsOnAConeAndClearsAtTheEndpoint() {
		Admob.showInterstitial = false;
		Hit("level", "truck cone");
		Assert.True(Advertisement.isInitialized);
		Assert.True(Admob.showInterstitial);
		Assert.Equal(new[] { "REPLAY", "MENU" }, Drawn("Button"));
		Assert.Equal("crash", Get<AudioSource>("One shot audio").clip.name);
		Assert.Equal(0, Time.timeScale);
		Program.Run("click 600 300", "frames 1");
		// A null name shows that the integer overload of LoadLevel ran, since the stub clears the
		// name there.
		Assert.Equal((2, null), (Application.loadedLevel, Application.loadedLevelName));
		Hit("level", "truck cone");
		Program.Run("click 600 450", "frames 1");
		Assert.Equal(1, Application.loadedLevel);

		Hit("level", "truck endpoint");
		Assert.Equal(new[] { "NEXT", "MENU" }, Drawn("Button"));
		Assert.Equal("cleared", Get<AudioSource>("One shot audio").clip.name);
		Assert.Equal(1, PlayerPrefs.GetInt("level1"));
		Admob.showInterstitial = false;
		// Once the level is cleared, a later cone hit is expected not to ask for an ad.
		Program.Run("hit truck cone", "frames 1");
		Assert.False(Admob.showInterstitial);
		Program.Run("click 490 300", "frames 1");
		Assert.Equal(3, Application.loadedLevel);
		Hit("level", "truck endpoint");
		Program.Run("click 490 400", "frames 1");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TrailerLevelCountsTheEndpointOnlyWithTheTrailerHitched() {
		Hit("trailer", "truck endpoint");
		Assert.Equal(new[] { "OK" }, Drawn("Button"));
		Assert.Equal(0, Time.timeScale);
		Program.Run("click 600 570", "frames 1");
		Assert.Empty(Drawn("Button"));
		Assert.Equal(1, Time.timeScale);
		Program.Run("move cl 0 0 -3", "frames 1");
		Assert.False(Get<Collider>("cl").enabled);
		Admob.showInterstitial = false;
		// Moving TargetPoint onto jointpoint's z of -6 brings the hitch in reach, the click at 300
		// 100 presses the hitch button, and only then is the endpoint expected to count.
		Program.Run("move TargetPoint 0 0 -6", "frames 1", "click 300 100", "frames 1", "hit truck endpoint", "frames 1");
		Assert.Equal(new[] { "NEXT", "MENU" }, Drawn("Button"));
		Assert.Equal(1, PlayerPrefs.GetInt("level2"));
		Assert.True(Admob.showInterstitial);
		Admob.showInterstitial = false;
		Program.Run("hit trailer cone", "frames 1");
		Assert.Contains("REPLAY", Drawn("Button"));
		Assert.False(Admob.showInterstitial);
	}

	[Fact]
	public void LastTrailerLevelLeavesForLevelsZeroAnd33WithoutAds() {
		Admob.showInterstitial = false;
		Hit("level30", "trailer cone");
		Assert.Equal(new[] { "REPLAY", "MENU" }, Drawn("Button"));
		Program.Run("click 600 450", "frames 1");
		Assert.Equal(0, Application.loadedLevel);

		Hit("level30", "truck endpoint");
		Assert.Equal(new[] { "OK" }, Drawn("Button"));
		Program.Run("click 600 570", "move cl 0 0 -3", "move TargetPoint 0 0 -6", "frames 1", "click 300 100", "frames 1", "hit truck endpoint", "frames 1");
		Assert.False(Get<Collider>("cl").enabled);
		Assert.Equal(new[] { "ENTER" }, Drawn("Button"));
		Assert.Equal(1, PlayerPrefs.GetInt("level30"));
		Program.Run("click 600 400", "frames 1");
		Assert.Equal(33, Application.loadedLevel);
		Assert.False(Admob.showInterstitial);
	}
}
