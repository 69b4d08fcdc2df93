// The menu scenes: start, instructions, settings, local best scores and the way into an airport.
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Walks the menu scenes on a fresh Game each time, using clicks, sliders and show, and checks
	/// the scene the engine reports, the static GameManager settings and the prefs file Game points
	/// PlayerPrefs at. Settings are checked across two Game instances by carrying the first run's
	/// saved file text into the second.
	/// </summary>
	public class MenuTests
	{
		[Fact]
		public void StartOpensIntroAndQuitSavesAndEnds()
		{
			using (Game game = new Game())
			{
				string screen = game.Show();
				Assert.StartsWith("scene Intro", screen);
				Assert.Contains("button Canvas/Play", screen);
				Assert.Contains("button Canvas/Quit", screen);
				game.Run("click Quit");
				Assert.True(Engine.quitRequested);
				// Quitting writes the prefs file, including free_version_purchased set to 1.
				Assert.Contains("\"free_version_purchased\":1", File.ReadAllText(game.prefs));
			}
		}

		[Fact]
		public void InstructionsPagesGoForwardAndBack()
		{
			using (Game game = new Game())
			{
				// Two Next clicks from the first page reach page three, and Previous goes back
				// one.
				game.Run("click Instructions", "click Next", "click Next");
				Assert.Equal("Instructions3", Engine.scene);
				game.Run("click Previous");
				Assert.Equal("Instructions2", Engine.scene);
				game.Run("click Next", "click Next", "click Previous");
				Assert.Equal("Instructions3", Engine.scene);
				game.Run("click Next", "click Intro");
				Assert.Equal("Intro", Engine.scene);
			}
		}

		[Fact]
		public void SettingsAreSavedAppliedAndShownNextTime()
		{
			string saved;
			using (Game game = new Game())
			{
				game.Run("click Settings", "slide trafficRate 8", "slide aircraftTags 0", "slide weather 1", "slide comments 1", "slide controlRoom 1", "slide musicVolume 0.2");
				// Music volume is applied while the slider moves and is compared to three
				// decimals; the other settings are checked only after Back.
				Assert.Equal(0.2f, GameManager.musicAudioSource.volume, 3);
				game.Run("click Back");
				Assert.Equal(8f, GameManager.busyness);
				Assert.Equal(AicraftLabelSetting.clickOn, GameManager.aircraftLabelSetting);
				Assert.Equal(Weather.rain, GameManager.weather);
				Assert.False(GameManager.madTweetsOn);
				Assert.Equal(ControlRoom.on, Main.controlRoom);
				game.Run("click Quit");
				saved = File.ReadAllText(game.prefs);
			}
			using (Game game = new Game())
			{
				// The first run's saved text is copied into this Game's own prefs file before
				// Settings opens.
				File.WriteAllText(game.prefs, saved);
				PlayerPrefs.path = game.prefs;
				string screen = game.Run("click Settings", "show");
				Assert.Contains("slider Canvas/trafficRate 8", screen);
				Assert.Contains("slider Canvas/aircraftTags 0", screen);
				Assert.Contains("slider Canvas/musicVolume 0.2", screen);
				// towerHeight was never moved, so 0.52 is the value it keeps.
				Assert.Contains("slider Canvas/towerHeight 0.52", screen);
			}
		}

		[Fact]
		public void LocalHighScoresShowBestScoresAndEarnedAwards()
		{
			using (Game game = new Game())
			{
				// Airports with no saved score show 0 planes; the BW award images are hidden for
				// awards earned and shown for the rest.
				PlayerPrefs.SetFloat("jamaica_cp", 12f);
				PlayerPrefs.SetFloat("newyork_bt", 3400f);
				PlayerPrefs.SetInt("landing", 1);
				PlayerPrefs.SetInt("TTvancouver", 1);
				string screen = game.Run("click HighScores", "show");
				Assert.Contains("text Canvas/BestScores/jamaica_cp \"12 planes\"", screen);
				Assert.Contains("text Canvas/BestScores/newyork_bt \"3400\"", screen);
				Assert.Contains("text Canvas/BestScores/ontario_tt \"0 planes\"", screen);
				Assert.DoesNotContain("BWlanding", screen);
				Assert.DoesNotContain("BWTTvancouver", screen);
				Assert.Contains("BWtakeoff", screen);
			}
		}

		[Fact]
		public void ChoosingAirportRunwaysAndModeOpensThatAirport()
		{
			using (Game game = new Game())
			{
				string screen = game.Run("click Play", "click TorontoIsland", "show");
				Assert.Equal(Airport.TorontoIsland, GameManager.airport);
				Assert.Contains("button Canvas/RunwaysA \"RWYS 24,26,33\"", screen);
				Assert.Contains("button Canvas/RunwaysB \"RWYS 06,08,15\"", screen);
				game.Run("click ChooseLevel", "click Vancouver");
				Assert.Contains("\"RWYS 27, 35\"", game.Show());
				game.Run("click RunwaysA", "click ChooseTrafficPattern", "click RunwaysB");
				Assert.Equal(GameManager.TrafficPattern.PatternA, GameManager.trafficPattern);
				game.Run("click Move100");
				Assert.Equal(GameMode.move100, GameManager.gameMode);
				Assert.Equal("Vancouver", Engine.scene);
			}
		}
	}
}
