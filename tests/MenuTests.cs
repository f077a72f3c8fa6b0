/*
 * Drives the vehicle menu scene with arrow clicks and frames, and checks the drawn stats, the
 * menu's position and Menu's static fields. Program sets MOVEMENT_TIME to 0.5 s and
 * MOVEMENT_DISTANCE to 25, so 40 frames of 0.02 s are enough for one 25-unit slide to finish.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests {
	// The stats' values as drawn, and the HP bar's share of its track.
	static void AssertStats(string hp, string acc, string brake, double hpBar) {
		Assert.Equal(new[] { hp, acc, brake }, Drawn("Label").Skip(3));
		// The HP bar is the fifth Box from the end, and its width over 19% of 1280 (243.2 px) is
		// compared to three decimals.
		Assert.Equal(hpBar, Engine.drawn.Where(d => d.kind == "Box").ToArray()[^5].rect.width / (1280 * 0.19), 3);
	}

	[Fact]
	public void ArrowsSlideBetweenTheStopsAndEachShowsItsStats() {
		Program.Run("scene menu", "frames 1");
		AssertStats("1", "30", "25", 10 / 55.0);
		Program.Run("click 1150 360", "frames 2");
		// Two frames into a slide, the stats are gone and the empty-text button is not drawn.
		Assert.Empty(Drawn("Label"));
		Assert.DoesNotContain("", Drawn("Button"));
		Program.Run("frames 40");
		Assert.Equal(25, Get<Transform>("Menu").position.x);
		AssertStats("2", "35", "30", 30 / 55.0);
		Program.Run("click 1150 360", "frames 40");
		AssertStats("3", "45", "35", 1);
		Assert.Single(Drawn("Button"), "");
		Program.Run("click 120 360", "frames 40");
		Assert.Equal(25, Get<Transform>("Menu").position.x);
	}

	[Fact]
	public void PurchaseTakesThePriceOnlyWhenThePointsAreEnough() {
		Program.Run("scene menu", "frames 1", "click 1150 360", "frames 40");
		Assert.Contains("10000", Drawn("Box"));
		Assert.Contains("5,000$", Drawn("Box"));
		// With 10000 points and a 5,000$ price, the purchase leaves 5000.
		Program.Run("click 1100 670", "frames 1");
		Assert.Contains("5000", Drawn("Box"));
		// At the third stop 5000 points are not enough, so nothing is taken and the purchase
		// button stays.
		Program.Run("click 1150 360", "frames 40", "click 1100 670", "frames 1");
		Assert.Equal(5000, Menu.points);
		Assert.Contains("P u r c h a s e", Drawn("Button"));
		Program.Run("click 120 360", "frames 40", "click 1100 670", "frames 1");
		Assert.Equal((false, true, false, "LevelsMenu"), (Menu.tractor1, Menu.tractor2, Menu.tractor3, Application.loadedLevelName));
	}

	[Fact]
	public void PlaySetsOnlyTheChosenVehicleAndLoadsTheLevelsMenu() {
		Menu.tractor2 = Menu.tractor3 = true;
		Program.Run("scene menu", "frames 1", "click 1100 670", "frames 1");
		Assert.Equal((true, false, false, "LevelsMenu"), (Menu.tractor1, Menu.tractor2, Menu.tractor3, Application.loadedLevelName));
	}

	[Fact]
	public void EscapeAndBackLoadTheMainMenu() {
		Program.Run("scene menu", "frames 1", "key escape", "frames 1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Program.Run("scene menu", "frames 1", "click 100 670", "frames 1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
