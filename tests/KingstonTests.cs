// Kingston Jamaica: arrivals to departures under the player's instructions, the stress meter, crashes, the game
// modes, the awards and the radio.
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class KingstonTests
	{
		const string runway12 = "RunwaysA", runway30 = "RunwaysB";

		[Fact]
		public void ArrivalsLandTaxiToAFreeGateAndRequestTaxi()
		{
			using (Game game = new Game())
			{
				game.Airport("KingstonJamaica", runway12, "ContinuousPlay");
				Assert.Equal(4, game.Show().Split('\n').Count(l => l.StartsWith("aircraft ") && l.Contains("\"READY\"")));
				game.Run("wait 2");
				Aircraft arrival = game.planes.Single(p => p.airborne);
				game.NoMoreArrivals();
				foreach (Aircraft parked in game.planes.Where(p => p.gate == 1 || p.gate == 6))
					parked.assignTaxi(1);
				Assert.True(game.WaitFor(() => Stats.sessionLandings == 1, 300));
				Assert.Contains("text Canvas/LandingsText \"ARRIVALS:  1\"", game.Show());
				Assert.True(Stats.sessionScore > 0);
				Assert.True(game.WaitFor(() => arrival.flightPhase == FlightPhase.requestingTaxi, 300), arrival.flightPhase + " " + arrival.transform.position + " gate " + arrival.gate + " " + arrival.aircraftPath?.GetType() + " stop " + arrival.stopForTraffic + " " + string.Join(",", game.planes.Select(p => p.callsign + p.flightPhase + p.transform.position + p.speed)));
				Assert.Contains("aircraft " + arrival.callsign + " \"READY\"", game.Show());
			}
		}

		[Fact]
		public void ClickingAnAircraftOpensItsPanelAndClickingTheSkyClosesIt()
		{
			using (Game game = new Game())
			{
				game.Airport("KingstonJamaica", runway30, "ContinuousPlay");
				Aircraft ready = game.planes.First(p => p.gate == 2);
				string screen = game.Click(ready);
				Assert.Same(ready, game.main.aircraftWithOpenPanel);
				Assert.Contains("text Canvas/Panel_RequestingTaxi/Panel/Image/Text \"ASSIGN A DEPARTURE RUNWAY\"", screen);
				Assert.Contains("button Canvas/Panel_RequestingTaxi/Panel/runwayA \"RUNWAY 30\"", screen);
				screen = game.Run("wait 0.2", "mouse 900 700", "show");
				Assert.DoesNotContain("Panel_RequestingTaxi", screen);
			}
		}
	}
}
