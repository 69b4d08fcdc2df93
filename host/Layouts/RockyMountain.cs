using UnityEngine;

namespace Host
{
	public static partial class Layouts
	{
		// staggered parallels 12L/30R (north-east, next to the apron) and 12R/30L (south-west, reaching further
		// north-west), crossed at right angles by 03/21 north-west of the apron; gates 1 to 4 (5 to 9 further
		// south-east) face north-east onto the terminal, their lane is the parallel taxiway north-east of 12L/30R,
		// taxiway B runs along 03/21 on its south-east side, and an end-around taxiway passes the 12L end.
		// Traffic on the lane goes one way in each pattern, so no two aircraft meet head-on there: west with
		// 21/12L/12R (arrivals from 21 come east on a taxiway between the lane and 12L and join the lane at its
		// south-east end), east with 03/30L/30R (departures to 30L and 03 follow it to its south-east end and go
		// round behind the 30R threshold; those to 03 go on round behind the 30L threshold and along its south side).
		// Departures hold short beyond their runway's end, so a plane lining up turns away from the queue behind it
		public static readonly Layout RockyMountain = new Layout
		{
			ox = 13950f, oz = -150f, axis = 125f, buttons = 3,
			tower = new Vector3(11200f, 103.984f, -300f), thresholdCam = new Vector3(15105f, 30f, -1813f),
			gates = new[] {
				new[] { 13716.3f, 51.8f, 35f, 291f }, new[] { 13832.2f, -117.6f, 35f, 219f }, new[] { 14018.8f, -206f, 35f, 254f },
				new[] { 14184.1f, -325.8f, 35f, 250f }, new[] { 14359.6f, -436.8f, 35f, 260f },
				new[] { 14523.4f, -551.5f, 35f, 260f }, new[] { 14687.2f, -666.2f, 35f, 260f }, new[] { 14851.1f, -780.9f, 35f, 260f }, new[] { 15014.9f, -895.6f, 35f, 260f },
			},
			runways = new[] {
				"21 -800 900 215 3200", "03 -800 -2300 35 3200",
				"12L -1400 -550 125 3000", "30R 1600 -550 305 3000",
				"12R -2000 -1350 125 2800", "30L 800 -1350 305 2800",
			},
			spare = new[] { 0f, 3000f },
			groups = new[] {
				"Arr_21: arrive 21; exit -800 -1700; makeAircraftATaxiShort -680 -1800; turn1 -550 -1700; holdForOther1 -550 -1480; pastHoldForOther1 -550 -1220; holdForOther2 -550 -680; pastHoldForOther2 -550 -420; parkingQueue 620 -420",
				"Arr_12L: arrive 12L; exit 500 -550; turn1 620 -420; parkingQueue 620 -300",
				"Arr_12R: arrive 12R; exit 500 -1350; makeAircraftATaxiShort 620 -1220; holdForOther 640 -680; pastHoldForOther 640 -420; parkingQueue 620 -300",
				"Arr_03: arrive 03; exit -800 -420; turn1 -700 -320; turn2 -580 -260; parkingQueue -430 -260",
				"Arr_30L: arrive 30L; exit -1600 -1350; makeAircraftATaxiShort -1720 -1230; turn1 -1750 -1000; turn2 -1750 -400; turn3 -1600 -260; holdForOther -930 -260; pastHoldForOther -670 -260; parkingQueue -450 -260",
				"Arr_30R: arrive 30R; exit -1200 -550; makeAircraftATaxiShort -1320 -430; turn1 -1200 -260; holdForOther -930 -260; pastHoldForOther -670 -260; parkingQueue -450 -260",
				"Dep_21: depart 21 L 100; push 125; turn1 -550 -260; turn2 -550 1100; holdShortLine -650 1100; pastHoldShortLine -720 1100",
				"Dep_12L: depart 12L L 100; push 125; turn1 -500 -260; holdForOther -670 -260; pastHoldForOther -930 -260; turn2 -1600 -260; holdShortLine -1750 -400; pastHoldShortLine -1750 -480",
				"Dep_12R: depart 12R L 100; push 125; turn1 -500 -260; holdForOther -670 -260; pastHoldForOther -930 -260; turn2 -1600 -260; turn3 -1750 -400; turn4 -2200 -1100; holdShortLine -2200 -1200; pastHoldShortLine -2200 -1280",
				"Dep_03: depart 03 R 100; push 305; turn1 1850 -260; holdForOther1 1850 -420; pastHoldForOther1 1850 -680; makeAircraftATaxiShort 1850 -950; holdForOther2 1100 -1220; pastHoldForOther2 1100 -1500; turn2 -550 -2500; holdShortLine -650 -2500; pastHoldShortLine -720 -2500",
				"Dep_30L: depart 30L R 100; push 305; turn1 1850 -260; holdForOther 1850 -420; pastHoldForOther 1850 -680; holdShortLine 1100 -1220; pastHoldShortLine 1000 -1280",
				"Dep_30R: depart 30R R 100; push 305; turn1 1850 -260; holdShortLine 1850 -420; pastHoldShortLine 1800 -490",
			},
		};
	}
}
