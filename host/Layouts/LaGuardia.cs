using UnityEngine;

namespace Host
{
	public static partial class Layouts
	{
		// two runways crossing at the origin: 4/22 along the axis (b = 0) and 13/31 across it (a = 0). The west satellite
		// (gates 1 to 4) and the east satellite (6 to 9) lie south-east of 4/22 and south-west of 13/31, served by
		// taxiway A (b = -200, along 4/22) and taxiway B (a = -250, along 13/31). 04 and 31 arrivals roll out past the
		// crossing and cross the other runway back to the aprons, 13 and 22 departures cross it on the way out.
		// Taxiway A through the west apron carries one way only, so that departures for different runways and arrivals to
		// the gates never meet head-on on it: with 04/13 in use everything goes west on it (13 departures go round the 04
		// end and east along the far side of 4/22, b = 200), with 22/31 everything goes east (arrivals come in from the
		// west: 22 ones roll out to the far end, 31 ones go round the 04 end). A gate 4 departure towards 04 or 13 leaves by
		// the south side of the satellite, clear of an arrival taxiing to its gate. East arrivals queue north of the east
		// gates, so none turns back against the next one.
		public static readonly Layout LaGuardia = new Layout
		{
			ox = 13886f, oz = 521f, axis = 32f, buttons = 2,
			tower = new Vector3(13393f, 103.984f, -1117f), thresholdCam = new Vector3(15397f, 30f, -836f),
			gates = new[] {
				new[] { 13835.3f, -837f, 73f, 250f }, new[] { 13776.5f, -626f, 87f, 200f }, new[] { 13836.2f, -518.3f, 166f, 200f }, new[] { 13948.1f, -591.7f, 226f, 280f },
				new[] { 13968.8f, -780.7f, 302f, 200f },  // gate 5, never used at LaGuardia
				new[] { 14353.8f, -591.9f, 136f, 200f }, new[] { 14464.5f, -545.1f, 203f, 230f }, new[] { 14503.3f, -663.6f, 288f, 260f }, new[] { 14433.2f, -847.3f, 280f, 300f },
			},
			runways = new[] { "04 -2000 0 32 3500", "22 1500 0 212 3500", "13 0 1500 122 3500", "31 0 -2000 302 3500" },
			groups = new[] {
				"Arr_04_E: arrive 04; exit 400 0; makeAircraftATaxiShort 480 -90; turn1 400 -200; holdForOther 150 -200; pastHoldForOther -150 -200; turn2 -250 -280; turn3 -250 -450; turn4 -260 -600; parkingQueue -280 -700; apronTurn1 -290 -790",
				"Arr_04_W: arrive 04; exit 400 0; makeAircraftATaxiShort 480 -90; turn1 400 -200; holdForOther 150 -200; pastHoldForOther -150 -200; parkingQueue -620 -200; gateAlign1B -1450 -300",
				"Arr_13_E: arrive 13; exit 0 -700; turn1 -200 -720; parkingQueue -280 -700; apronTurn1 -290 -790",
				"Arr_13_W: arrive 13; exit 0 -400; turn1 -170 -480; turn2 -400 -350; parkingQueue -620 -200; gateAlign1B -1450 -300",
				"Arr_22_E: arrive 22; exit -500 0; apronTurn3 -600 -120; apronTurn1 -420 -400; parkingQueue -280 -700; apronTurn2 -290 -1420",
				"Arr_22_W: arrive 22; exit -1800 0; parkingQueue -1600 -300; gateAlign4B -560 -250",
				"Arr_31_E: arrive 31; exit 0 400; makeAircraftATaxiShort -110 500; turn1 -250 400; holdForOther -250 150; pastHoldForOther -250 -150; parkingQueue -280 -700; apronTurn1 -290 -1420",
				"Arr_31_W: arrive 31; exit 0 400; makeAircraftATaxiShort -150 420; turn1 -400 200; holdForOther -2350 200; pastHoldForOther -2350 -170; parkingQueue -1600 -300; gateAlign4B -560 -250",
				"Dep_04_E: depart 04 R 200; push 32; apronTurn3 -500 -1430; apronTurn1 -290 -1420; apronTurn2 -290 -790; turn1 -330 -250",
				"Dep_04_W: depart 04 R 200; push 302; pushbackStop4 -800 -850; gateAlign4B -1450 -850; turn1 -1500 -200",
				"Dep_13_E: depart 13 R 250; push 32; apronTurn1 -290 -1420; apronTurn2 -290 -790; apronTurn3 -270 -450; turn1 -255 -260; holdForOther -250 -140; pastHoldForOther -250 150; turn2 -250 1000",
				"Dep_13_W: depart 13 R 250; push 302; pushbackStop4 -800 -850; apronTurn1 -1500 -250; apronTurn2 -1800 -450; gateAlign3B -600 -750; apronTurn3 -1450 -850; turn1 -2350 -450; holdForOther -2350 -170; pastHoldForOther -2350 170; turn2 -250 200",
				"Dep_22_E: depart 22 L 200; push 32; apronTurn1 -380 -820; turn1 -270 -1200; turn2 -255 -700; turn3 -255 -260; holdForOther -150 -200; pastHoldForOther 150 -200; turn4 1000 -200",
				"Dep_22_W: depart 22 L 200; push 302; apronTurn1 -950 -220; apronTurn2 -550 -350; turn1 -420 -200; holdForOther -150 -200; pastHoldForOther 150 -200; turn2 1000 -200",
				"Dep_31_E: depart 31 L 250; push 32; apronTurn1 -290 -790; turn1 -290 -1420; turn2 -250 -1700",
				"Dep_31_W: depart 31 L 250; push 302; apronTurn1 -950 -220; apronTurn2 -600 -250; apronTurn3 -330 -450; turn1 -250 -800; turn2 -250 -1600",
			},
		};
	}
}
