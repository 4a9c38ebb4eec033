/*
 * Checks the example end to end by running it as a separate dotnet process, writing commands to
 * its standard input and matching its console output. NOFILL, passed as an environment variable,
 * chooses which ad networks the plugin stubs report as empty.
 */
using System;
using System.Diagnostics;
using Xunit;

public class Tests {
	/// <summary>
	/// Tail of the Active list once play has begun: the menu object is gone, and the trailing
	/// newline makes EndsWith match the very end of a slice.
	/// </summary>
	const string Gameplay = "Gameplay Camera, Game Controller, Parking Spot, Helicopter\n";

	// Runs the example as its users do; the output is split at each command, [0] being the first frame.
	static string[] Run(string input, string args = "", string nofill = "") {
		var p = Process.Start(new ProcessStartInfo("dotnet", "Example.dll " + args) { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true, Environment = { ["NOFILL"] = nofill } });
		p.StandardInput.Write(input);
		// Closing standard input makes ReadLine in the example return null and ends its loop, so
		// the process exits and ReadToEnd below can return.
		p.StandardInput.Close();
		return p.StandardOutput.ReadToEnd().Split("> ");
	}

	[Fact]
	public void MainMenuOnFirstLoad() {
		var s = Run("")[0];
		Assert.Contains("Target frame rate 60\nSaved Restart = 0\n", s);
		Assert.Contains("Analytics: Main Menu", s);
		Assert.EndsWith("Active: Ads, Analytics, Main Menu\n", s);
	}

	[Fact]
	public void RestartSkipsTheMenuOnce() {
		// Slice 2 is the first reload: the saved Restart flag skips the menu and is reset to 0, so
		// the second reload, slice 3, shows the menu again.
		var s = Run("pref Restart 1\nreload\nreload\n");
		Assert.Contains("Saved Restart = 0", s[2]);
		Assert.DoesNotContain("Play at", s[2]);
		Assert.EndsWith("Analytics, " + Gameplay, s[2]);
		Assert.EndsWith("Analytics, Main Menu\n", s[3]);
	}

	[Fact]
	public void MusicFollowsTheSavedSoundSetting() {
		var s = Run("pref sound 1\nreload\n");
		Assert.Contains("Saved sound = 1\nMusic playing", s[0]);
		Assert.Contains("Music playing", s[2]);
		Assert.Contains("Sound On at", s[2]);
	}

	[Fact]
	public void PlayStartsTheGame() {
		var s = Run("click 700 530\nwait 1\n");
		Assert.Contains("Sound Click", s[1]);
		Assert.EndsWith("Active: Ads, Analytics, " + Gameplay, s[1]);
		Assert.DoesNotContain("Play at", s[2]);
	}

	[Fact]
	public void SoundButtonTogglesAndTheMuteSurvivesAReload() {
		var s = Run("click 120 660\nclick 120 660\nclick 120 660\nreload\n");
		Assert.Contains("Sound Click\nSaved sound = 0\nMusic paused", s[1]);
		Assert.Contains("Music playing\nSound Click\nSaved sound = 1", s[2]);
		Assert.Contains("Sound Off at", s[2]);
		Assert.Contains("Sound On at", s[3]);
		Assert.Contains("Music paused", s[4]);
		Assert.Contains("Sound Off at", s[4]);
	}

	[Fact]
	public void MoreGamesShowsAnAdInTheFreeVersionOnly() {
		var s = Run("click 700 650\n")[1];
		Assert.Contains("AdMob interstitial shown", s);
		Assert.Contains("Sound Click", s);
		var paid = Run("click 700 650\n", "paid");
		Assert.DoesNotContain("More Games", paid[0]);
		Assert.DoesNotContain("interstitial", paid[1]);
	}

	[Fact]
	public void MenuScalesToTheScreen() {
		// On a 512x384 screen, 10,10 hits nothing and the menu stays, while 350,265, half of the
		// 700,530 used for 1024x768, still starts the game.
		var s = Run("click 10 10\nclick 350 265\n", "512 384");
		Assert.Contains("Background at 0,0 512x384", s[0]);
		Assert.EndsWith("Active: Ads, Analytics, Main Menu\n", s[1]);
		Assert.EndsWith("Analytics, " + Gameplay, s[2]);
	}

	[Fact]
	public void InstructionsShowForThreeSeconds() {
		// Each wait adds 120 frames after the click's frame: after the first, two seconds in,
		// Instructions still fills the screen; after the second, past three seconds, nothing is
		// drawn.
		var s = Run("click 700 530\nwait 2\nwait 2\n");
		Assert.Contains("Drawn: Instructions at 0,0 1024x768\n", s[2]);
		Assert.Contains("Drawn: \n", s[3]);
	}

	[Fact]
	public void GameplayScreenIsLogged() => Assert.Contains("Analytics: Game Play0", Run("click 700 530\nwait 1\n")[2]);

	[Fact]
	public void GameOverIsLoggedOncePerFlag() {
		var s = Run("click 700 530\npref gameOver 1\npref gameOver 1\nwait 1\n");
		Assert.Contains("Saved gameOver = 0\nAnalytics: Game Over\nDrawn", s[2]);
		Assert.Contains("Saved gameOver = 1\nSaved gameOver = 0\nAnalytics: Game Over\nDrawn", s[3]);
		Assert.DoesNotContain("Game Over", s[4]);
	}

	[Fact]
	public void OnlyTheFirstAdsControllerStays() {
		var s = Run("reload\n");
		Assert.Contains("Heyzap started\nAdMob ad loaded", s[0]);
		Assert.DoesNotContain("Heyzap", s[1]);
		Assert.DoesNotContain("AdMob", s[1]);
		Assert.Contains("Analytics: Main Menu", s[1]);
		// Reload makes a second Ads and Analytics object; only one Ads stays active, and the
		// plugins aren't started again.
		Assert.EndsWith("Active: Ads, Analytics, Analytics, Main Menu\n", s[1]);
	}

	[Theory]
	[InlineData("", "AdMob interstitial shown")]
	[InlineData("admob", "Heyzap interstitial shown")]
	[InlineData("admob,heyzap", "Chartboost interstitial shown at Default")]
	public void AdsFallBack(string nofill, string shown) => Assert.Contains(shown, Run("pref showAds 1\n", "", nofill)[1]);

	[Fact]
	public void ClosedAdMobAdIsReplaced() {
		// The stub raises AdClosed on Show; the output must show the closed ad destroyed and a new
		// one loaded, so the second flag shows AdMob again.
		var s = Run("pref showAds 1\npref showAds 1\n");
		Assert.Contains("AdMob interstitial shown\nAdMob ad destroyed\nAdMob ad loaded", s[1]);
		Assert.Contains("AdMob interstitial shown", s[2]);
	}

	[Fact]
	public void ShowAdsFlagShowsOneAd() {
		var s = Run("pref showAds 1\nwait 1\n");
		Assert.Contains("Saved showAds = 0", s[1]);
		Assert.DoesNotContain("shown", s[2]);
	}
}
