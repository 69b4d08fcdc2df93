// The store (Unity IAP, answering unpaid) in ChooseLevel, and the free version's unlock, buy and limited-play screens.
using System;
using System.IO;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Exercises the purchase store on ChooseLevel and the FreeVersion and PlayingLimitedVersion
	/// scenes. ChooseLevel clears Purchaser's static store fields before building a Game, so each
	/// store test initializes a new store controller. Purchases are declined unless
	/// Billing.PayNextPurchase is called first, and results are read from the printed output, the
	/// ownership preferences and the buttons on screen.
	/// </summary>
	public class StoreTests
	{
		// Purchaser keeps its store controller in statics: a fresh program start has none
		static Game ChooseLevel()
		{
			// Reflection sets both private static fields to null; tests share one process, so a
			// controller left by an earlier test would otherwise carry over.
			foreach (string field in new[] { "m_StoreController", "m_StoreExtensionProvider" })
				typeof(Purchaser).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			Game game = new Game();
			game.Run("click Play");
			return game;
		}

		[Fact]
		public void BuyingAnAirportIsAnsweredUnpaidAndGrantsNothing()
		{
			using (Game game = ChooseLevel())
			{
				string screen = game.Run("click Store/TorontoIsland_buy", "show");
				Assert.Contains("Purchasing product asychronously: 'toronto_island'", screen);
				Assert.Contains("OnPurchaseFailed: FAIL. Product: 'toronto_island', PurchaseFailureReason: PaymentDeclined", screen);
				Assert.DoesNotContain("pleaseWaitText", screen);
				// A declined purchase leaves the ownership key at 0 and the buy button in place.
				Assert.Equal(0, PlayerPrefs.GetInt("playerOwns_TorontoIsland_b"));
				Assert.Contains("button Canvas/Store/TorontoIsland_buy", screen);

				// Only the next purchase is paid: Vancouver becomes owned and its buy button
				// disappears.
				Billing.PayNextPurchase();
				screen = game.Run("click Store/Vancouver_buy", "show");
				Assert.Contains("ProcessPurchase: PASS. Product: 'vancouver'", screen);
				Assert.Equal(1, PlayerPrefs.GetInt("playerOwns_Vancouver_b"));
				Assert.DoesNotContain("Vancouver_buy", screen);
			}
			using (Game game = new Game())
			{
				// With all four airports owned, neither buy buttons nor the restore button appear.
				foreach (string airport in new[] { "TorontoIsland", "RockyMountain", "LaGuardia", "Vancouver" })
					PlayerPrefs.SetInt("playerOwns_" + airport + "_b", 1);
				string screen = game.Run("click Play", "show");
				Assert.DoesNotContain("_buy", screen);
				Assert.DoesNotContain("RestorePurchasesButton", screen);
			}
		}

		[Fact]
		public void RestoringPurchasesIsNotSupportedOnThisPlatform()
		{
			using (Game game = ChooseLevel())
				Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", game.Run("click Store/RestorePurchasesButton", "show"));
		}

		[Fact]
		public void AnEmptyOrWrongKeyUnlocksNothing()
		{
			using (Game game = new Game("FreeVersion"))
			{
				Assert.DoesNotContain("wrong_key", game.Show());
				// Unlock with nothing typed shows WRONG KEY; the typed key sent with return leaves
				// the scene on FreeVersion with no unlocked text.
				Assert.Contains("text Canvas/wrong_key \"WRONG KEY\"", game.Run("click Unlock", "show"));
				game.Run("type Key 0123456789ABCDEF0123456789ABC", "key return");
				Assert.Equal("FreeVersion", Engine.scene);
				Assert.DoesNotContain("unlocked_text", game.Show());
			}
		}

		[Fact]
		public void BuyNowOpensTheStoresPageAndHidesTheMessageAfterFiveSeconds()
		{
			using (Game game = new Game("FreeVersion"))
			{
				// OpenURL is printed to the console, so Console.Out is captured around the click
				// and then restored.
				StringWriter console = new StringWriter();
				TextWriter original = Console.Out;
				Console.SetOut(console);
				string screen = game.Run("click BuyNow", "show");
				Console.SetOut(original);
				Assert.Contains("OpenURL https://sites.fastspring.com/examplestore/checkout/airportmadness3dfullversion", console.ToString());
				Assert.Contains("opening_browser_window", screen);
				// The message is still shown at 4.5 s and gone by 5.5 s.
				Assert.Contains("opening_browser_window", game.Run("wait 4.5", "show"));
				Assert.DoesNotContain("opening_browser_window", game.Run("wait 1", "show"));
			}
		}

		[Fact]
		public void TheLimitedVersionPlaysAKingstonTimeTrial()
		{
			using (Game game = new Game("FreeVersion"))
			{
				game.Run("click PlayLimited", "click BuyNow");
				Assert.Equal("FreeVersion", Engine.scene);
				game.Run("click Intro");
				Assert.Equal("Intro", Engine.scene);
				game.Run("click Play");
				Assert.Equal("ChooseLevel", Engine.scene);
			}
			using (Game game = new Game("PlayingLimitedVersion"))
			{
				// as at a fresh start, the airport is the first one
				GameManager.airport = default(Airport);
				// Starting from continuousPlay shows that the switch to timeTrial comes from
				// PlayFree.
				GameManager.gameMode = GameMode.continuousPlay;
				game.Run("click PlayFree");
				Assert.Equal("KingstonJamaica", Engine.scene);
				Assert.Equal(GameMode.timeTrial, GameManager.gameMode);
				Assert.Equal(GameManager.TrafficPattern.PatternA, GameManager.trafficPattern);
				Assert.Contains("text Canvas/Counter/Label \"TIME LEFT\"", game.Show());
			}
		}
	}
}
