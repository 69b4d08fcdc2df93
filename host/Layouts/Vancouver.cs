using UnityEngine;

namespace Host
{
	public static partial class Layouts
	{
		// A water aerodrome: lanes 09/27 and 17/35 cross at (5150, 5880). The float plane docks (gates 1 to 4, planes
		// facing 223) lie in the south-west quadrant with their water lane on the north-east side. The frame is the
		// world (a = x, b = z). Dep_27 and Arr_09 cross 17/35 south of the intersection, Dep_17 and Arr_35 cross 09/27
		// west of it.
		public static readonly Layout Vancouver = new Layout
		{
			ox = 0f, oz = 0f, axis = 90f, circuit = 480f, windsocks = 1, buttons = 2,
			tower = new Vector3(3700f, 103.984f, 5700f), thresholdCam = new Vector3(5450f, 30f, 5450f),
			gates = new[] {
				new[] { 4759.8f, 5441.8f, 223f, 80f }, new[] { 4717.6f, 5484.6f, 223f, 80f }, new[] { 4634.5f, 5559.3f, 223f, 80f },
				new[] { 4600.8f, 5594.2f, 223f, 80f }, new[] { 4803.7f, 5400.9f, 223f, 80f },
				new[] { 4847.6f, 5360f, 223f, 80f }, new[] { 4891.4f, 5319f, 223f, 80f }, new[] { 4935.3f, 5278.1f, 223f, 80f }, new[] { 4979.2f, 5237.2f, 223f, 80f },
			},
			runways = new[] { "09 4150 5880 90 1500", "27 5650 5880 270 1500", "17 5063.2 6372.4 170 1500", "35 5323.6 4895.2 350 1500" },
			spare = new[] { 3000f, 3000f },
			groups = new[] {
				"Arr_09: arrive 09; exit 5300 5880; makeAircraftATaxiShort 5320 5780; holdForOther 5300 5710; pastHoldForOther 5060 5710; parkingQueue 4828 5681; " + VancouverDocks,
				"Arr_17: arrive 17; exit 5184.7 5683; turn1 5080 5670; parkingQueue 4828 5681; unused holdForOther pastHoldForOther; " + VancouverDocks,
				"Arr_27: arrive 27; exit 4900 5880; turn1 4860 5770; parkingQueue 4828 5681; unused turn2; " + VancouverDocks,
				"Arr_35: arrive 35; exit 5118.7 6057.3; makeAircraftATaxiShort 5000 6090; holdForOther 4960 6000; pastHoldForOther 4960 5760; turn2 4900 5720; parkingQueue 4828 5681; " + VancouverDocks,
				"Dep_09: depart 09 R 110; " + VancouverPushback + "; apronTurn1 4760 5720; apronTurn2 4480 5740; turn1 4320 5765; unused holdForOther pastHoldForOther turn2",
				"Dep_17: depart 17 R 110; " + VancouverPushback + "; apronTurn1 4860 5690; holdForOther 4880 5765; pastHoldForOther 4880 5995; turn1 4900 6190; unused apronTurn2 apronTurn3 turn2",
				"Dep_27: depart 27 L 110; " + VancouverPushback + "; apronTurn1 4950 5610; holdForOther 5072 5670; pastHoldForOther 5302 5670; turn1 5520 5710; unused apronTurn2 apronTurn3 turn2",
				"Dep_35: depart 35 L 110; " + VancouverPushback + "; turn1 5030 5160",
			},
		};

		// where a float plane turns to leave its dock: slightly to the side away from its nearer neighbour, so that it
		// turns about that way (docks 1 and 3 to the left, 2 and 4 to the right) and keeps clear of the parked planes
		const string VancouverPushback = "pushbackStop1 4890.9 5533.6; pushbackStop2 4797.6 5623.2; pushbackStop3 4765.6 5651.1; pushbackStop4 4680.8 5732.8";

		// the last point before each dock, 35 out along the planes' heading 223 (gateAlignN is 80 out)
		const string VancouverDocks = "gateAlign1B 4783.7 5467.4; gateAlign2B 4741.5 5510.2; gateAlign3B 4658.4 5584.9; gateAlign4B 4624.7 5619.8";
	}
}
