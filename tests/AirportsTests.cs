// The other four airports: each runway button's departure takes off, and an arrival moved to another runway lands
// and parks, with both traffic patterns.
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class AirportsTests
	{
		// the controller's part: crossings and takeoffs cleared once the aircraft holds for them
		static bool Cleared(Aircraft plane)
		{
			if (plane.instruction == Instruction.holdShort && plane.speed == 0f && plane.flightPhase == FlightPhase.taxiShort)
				plane.crossRunway();
			else if (plane.instruction == Instruction.holdShort && plane.speed == 0f && !plane.pushback && (plane.flightPhase == FlightPhase.taxiOut || plane.flightPhase == FlightPhase.pastHoldLine))
				plane.takeoff();
			return true;
		}

		[Theory]
		[InlineData("TorontoIsland", "RunwaysA", 3)]
		[InlineData("RockyMountain", "RunwaysB", 3)]
		[InlineData("LaGuardia", "RunwaysA", 2)]
		[InlineData("Vancouver", "RunwaysB", 2)]
		public void DeparturesTakeOffFromEachRunwayAndARunwayChangeLands(string airport, string runways, int buttons)
		{
			using (Game game = new Game())
			{
				game.Airport(airport, runways, "ContinuousPlay");
				game.NoMoreArrivals();
				for (int button = 1; button <= buttons; button++)
				{
					Aircraft plane = game.planes.First(p => p.flightPhase == FlightPhase.requestingTaxi);
					game.main.openAircraftPanel(plane.gameObject);
					game.airport.GetComponent<clickScript>().activePlane = plane.gameObject;
					game.Run("click Panel_RequestingTaxi/Panel/runway" + "ABC"[button - 1]);
					Assert.True(game.WaitFor(() => Cleared(plane) && !plane.gameObject.activeSelf, 500), airport + " button " + button + ": " + plane.flightPhase + " " + plane.transform.position);
					Assert.Equal(button, (int)Stats.sessionTakeoffs);
				}

				// the next arrival of the game's own, moved to the second runway
				game.airport.aircraftInstantiateCounter = 0f;
				game.airport.currentRandomInstantiateNumber = 1f;
				game.Run("wait 1.1");
				game.NoMoreArrivals();
				Aircraft arrival = game.planes.Single(p => p.airborne);
				game.main.openAircraftPanel(arrival.gameObject);
				game.airport.GetComponent<clickScript>().activePlane = arrival.gameObject;
				game.Run("click Change Runway", "wait 0.5", "click Panel_RunwayChange/Panel/runwayB");
				Assert.Equal(arrival.buttonBContent, "RUNWAY " + arrival.runwayUsing);
				Assert.True(game.WaitFor(() => Cleared(arrival) && arrival.flightPhase == FlightPhase.requestingTaxi, 600), arrival.flightPhase + " " + arrival.transform.position);
				Assert.Equal(1f, Stats.sessionLandings);
			}
		}
	}
}
