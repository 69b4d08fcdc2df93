using UnityEngine;

namespace Host
{
	public static partial class Layouts
	{
		// one runway, 12/30, between the north apron (gates 1 to 5) and the south apron (6 to 9); departures push back
		// onto the apron lane, hold short on a connector beyond the runway end (clear of the one lining up) and enter
		// without turning back; runway 30's north departures climb out on the centreline, clear of the crossing hold
		public static readonly Layout KingstonJamaica = new Layout
		{
			ox = 5000f, oz = 4700f, axis = 112.5f,
			tower = new Vector3(1500f, 103.984f, 4700f), thresholdCam = new Vector3(7224f, 30f, 4227f),
			gates = new[] {
				new[] { 4883.5f, 5237.5f, 22.5f, 230f }, new[] { 5053.1f, 5168.5f, 22.5f, 230f }, new[] { 5222.2f, 5099.8f, 22.5f, 230f },
				new[] { 5394.1f, 5030.1f, 22.5f, 230f }, new[] { 5563f, 4961f, 22.5f, 230f },
				new[] { 4993.2f, 4360.7f, 202.5f, 215f }, new[] { 5126.7f, 4314.5f, 202.5f, 215f }, new[] { 5259f, 4268f, 202.5f, 215f }, new[] { 5392f, 4221f, 202.5f, 215f },
			},
			runways = new[] { "12 -1800 20 112.5 3600", "30 1800 20 292.5 3600" },
			spare = new[] { 0f, -3000f },
			groups = new[] {
				"Arr_30_N: arrive 30; exit -200 20; turn1 -350 120; turn2 -550 120; parkingQueue -750 120; unused holdForOther pastHoldForOther",
				"Arr_30_S: arrive 30; exit -200 20; makeAircraftATaxiShort -300 80; turn1 -450 120; turn2 -650 120; turn3 -850 120; holdForOther -1000 120; pastHoldForOther -1000 -95; parkingQueue -700 -95",
				"Arr_12_N: arrive 12; exit 200 20; turn1 350 120; parkingQueue 500 120",
				"Arr_12_S: arrive 12; exit -600 20; turn1 -450 -95; parkingQueue -250 -95",
				"Dep_30_N: depart 30 R 100; push 247.5; apronTurn1 150 225; turn1 750 225; turn2 2000 225; holdShortLine 2000 150; pastHoldShortLine 2000 80; departureTurn -3300 20 800; unused apronTurn2 apronTurn3 apronTurn4 holdForOther pastHoldForOther",
				"Dep_30_S: depart 30 L 115; push 337.5; pushbackStop7 280 -48; apronTurn1 2000 -190; holdShortLine 2000 -120; pastHoldShortLine 2000 -40",
				"Dep_12_N: depart 12 L 100; push 157.5; turn1 -750 225; turn2 -2000 225; holdShortLine -2000 150; pastHoldShortLine -2000 80",
				"Dep_12_S: depart 12 L 100; push 67.5; pushbackStop6 109 -56; apronTurn1 -300 -95; holdForOther -1000 -95; pastHoldForOther -1000 120; turn1 -1100 225; turn2 -1500 225; turn3 -2000 225; holdShortLine -2000 150; pastHoldShortLine -2000 80",
			},
		};
	}
}
