using UnityEngine;

namespace Host
{
	public static partial class Layouts
	{
		// Toronto Island: 08/26 along the island, 06/24 crossing it at a shallow angle near its west end, 15/33 crossing
		// both; the apron (gates 1 to 4, noses north) lies north of 24's threshold. Frame: a along 080, b to the north.
		// Taxiways: the apron lane (b 950), one way westward in both patterns: every departure leaves it at its west end
		// and every arrival joins it at its east end (queueing at 1200 900), so none meet head-on there. From the west
		// end: a west taxiway 300 north of 06/24 that crosses 15/33 (to 15, 08 and, across 08/26 west of 08's threshold,
		// 06), 24's hold, and a lane back east between the gates and 24's threshold (to 26, and round 26's threshold to
		// 33), which arrivals from 24 and 33 join at its west end. Taxiway C 200 east of 15/33 crosses 06/24; an east
		// taxiway (a 1200) leads from 08/26, 24's threshold end and taxiway C up to the apron's east end, and arrivals
		// from 26 (across 15/33) come round east of 24's threshold (a 1000) to it.
		// The world origin lies 1800 right of the 06 centreline, so 06's right-hand circuit is flown wide (3000), its
		// right-base spawn sits far out, and 24's climb-out turns right. Departures hold short beyond their runway's end
		// (08's where 06's departures wait to cross it; 24's and 26's on the taxiways past their ends), so a plane lining up
		// turns away from the queue.
		public static readonly Layout TorontoIsland = new Layout
		{
			ox = 4086f, oz = 3937f, axis = 80f, buttons = 3,
			tower = new Vector3(2290f, 103.984f, 4331f), thresholdCam = new Vector3(5870f, 30f, 3896f),
			gates = new[] {
				new[] { 4290.0f, 5209.0f, 5.0f, 276.6f },
				new[] { 4443.0f, 5238.0f, 350.0f, 270.2f },
				new[] { 4620.6f, 5270.4f, 350.0f, 270.3f },
				new[] { 4797.4f, 5301.8f, 350.0f, 270.5f },
				new[] { 5204f, 5373f, 350f, 270f }, new[] { 5381f, 5404f, 350f, 270f }, new[] { 5558f, 5435f, 350f, 270f }, new[] { 5735f, 5467f, 350f, 270f }, new[] { 5913f, 5498f, 350f, 270f },
			},
			runways = new[] { "08 -2000 0 80 3450", "26 1450 0 260 3450", "06 -1852 -274 60 2434", "24 435 559 240 2434", "15 -418 1150 150 2075", "33 291 -800 330 2075" },
			groups = new[] {
				"Arr_06: arrive 06; exit 294 507; turn1 1200 750; parkingQueue 1200 900; rd -826 -3093 800; rb -5994 -4974 800; spawn_rb -4626 -8733 800; " + TorontoGateAlignB,
				"Arr_08: arrive 08; exit 700 0; turn1 1200 750; parkingQueue 1200 900; " + TorontoGateAlignB,
				"Arr_15: arrive 15; exit -65 180; makeAircraftATaxiShort 60 125; turn1 149 178; holdForOther 101 309; pastHoldForOther 19 535; turn2 250 700; turn3 1200 750; parkingQueue 1200 900; " + TorontoGateAlignB,
				"Arr_24: arrive 24; exit -1683 -212; makeAircraftATaxiShort -1765 -150; holdForOther1 -1740 -105; pastHoldForOther1 -1740 105; turn1 -1550 160; holdForOther2 -344 595; pastHoldForOther2 -118 677; turn2 100 790; turn3 1150 790; parkingQueue 1200 900; " + TorontoGateAlignB,
				"Arr_26: arrive 26; exit -400 0; makeAircraftATaxiShort -490 85; turn1 -370 140; holdForOther -182 150; pastHoldForOther 74 150; turn2 950 350; turn3 1000 790; parkingQueue 1200 900; " + TorontoGateAlignB,
				"Arr_33: arrive 33; exit -231 636; turn1 100 790; turn2 1150 790; parkingQueue 1200 900; " + TorontoGateAlignB,
				"Dep_06: depart 06 L 100; push 80; turn1 100 950; turn2 0 830; turn3 -24 711; holdForOther1 -118 677; pastHoldForOther1 -344 595; makeAircraftATaxiShort -475 547; turn4 -1650 350; holdForOther2 -2300 120; pastHoldForOther2 -2300 -120; holdShortLine -2091 -201; pastHoldShortLine -2066 -272",
				"Dep_08: depart 08 L 100; push 80; turn1 100 950; turn2 0 830; turn3 -24 711; holdForOther -118 677; pastHoldForOther -344 595; turn4 -1650 350; holdShortLine -2300 120; pastHoldShortLine -2250 60",
				"Dep_15: depart 15 L 100; push 80; turn1 100 950; turn2 -150 950; turn3 -247 1265; holdShortLine -345 1389; pastHoldShortLine -416 1363",
				"Dep_24: depart 24 R 100; push 80; turn1 60 860; holdShortLine 600 724; pastHoldShortLine 609 665; departureTurn -3219 -26 800; endOfPath1 -5741 3100 800; endOfPath2 -6936 537 800",
				"Dep_26: depart 26 R 100; push 80; turn1 60 860; turn2 1250 560; holdShortLine 1726 200; pastHoldShortLine 1700 100",
				"Dep_33: depart 33 R 100; push 80; turn1 60 860; holdForOther 1250 560; pastHoldForOther 1400 420; turn2 1800 150; turn3 1800 -250; holdShortLine 500 -937; pastHoldShortLine 430 -962",
			},
		};

		// points that the arrival classes find but never fly to (the gates' second align points)
		const string TorontoGateAlignB = "gateAlign1B 350 890; gateAlign2B 577 890; gateAlign3B 758 890; gateAlign4B 938 890";
	}
}
