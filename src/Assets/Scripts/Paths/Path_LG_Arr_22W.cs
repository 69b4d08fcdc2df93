/*
 * Builds the arrival route on the Arr_22_W path group. Awake copies the position of each named
 * child object into a Waypoint. It then fills waypointList with the circuit points from
 * addNearestCircuitPointsToList, trims them in checkForCone, and appends the fixed approach,
 * rollout and taxi points, ending at parkingQueue. addGateWaypoints later extends the same list
 * with the points for aircraft.gate. Points from final onward take their height from
 * aircraft.elevation, which is reset to 0 only after they are built.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Path for Arrival 22 West
/// </summary>
public class Path_LG_Arr_22W: AircraftPath {




	/// <summary>
	/// Scratch reference reused by every lookup in Awake; it only holds the last child found.
	/// </summary>
	Transform pathPoint;
 
 /// <summary>
    /// Create all waypoints and add them to the list
    /// </summary>
	protected override void Awake () {
		base.Go();
		// Centre of both windows in checkForCone: 212 ± 60 gives 152..272, and 212 ± 100 gives
		// 112..312.
		runwayAlignment = 212F;
		path = "Arr_22_W";

		// GameObject.Find takes a hierarchy path such as "Arr_22_W/ld" and returns null when no
		// active object matches, so a missing child makes .transform throw here. The circuit
		// points keep the child's own y.
		pathPoint = GameObject.Find(path+ "/ld").transform;
		ld = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/lb").transform;
		lb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/finalLb").transform;
		finalLb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/rd").transform;
		rd = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/rb").transform;
		rb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/finalRb").transform;
		finalRb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/final").transform;
		// From here on, y is aircraft.elevation as it stands now, not the child's height.
		final = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/final2").transform;
		final2 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/final3").transform;
		final3 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/threshold").transform;
		threshold = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/delayDeceleration").transform;
		delayDeceleration = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/decelerateForExit").transform;
		decelerateForExit = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/exit").transform;
		exit = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/parkingQueue").transform;
		parkingQueue = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateAlign1").transform;
		gateAlign1 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateAlign2").transform;
		gateAlign2 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateAlign3").transform;             
		gateAlign3 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateAlign4B").transform;
		gateAlign4B = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateAlign4").transform;
		gateAlign4 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateStop1").transform;
		// Stop points pass x and z through AdjustPositionByAngle with the aircraft type and one
		// per-gate constant, and both axes share that constant; y stays aircraft.elevation.
		gateStop1 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 73), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,73), pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateStop2").transform;
		gateStop2 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 87), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,87), pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateStop3").transform;
		gateStop3 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 166), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,166), pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateStop4").transform;
		gateStop4 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 226), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,226), pathPoint.name);


		waypointList = new List<Waypoint>();

		addNearestCircuitPointsToList();

		// This runs while the list holds only circuit points, so its removals trim those rather
		// than the approach points appended next.
		checkForCone();
		
		Waypoint[] waypointArray = 
		{final, final2, final3, threshold,
		delayDeceleration, decelerateForExit, exit, parkingQueue
		};
		
		waypointList.AddRange(waypointArray);
		// This must follow every waypoint that copied elevation; if it were moved earlier, final
		// through gateStop4 would be built at height 0.
		aircraft.elevation = 0F;
		aircraft.apron = 1;
		aircraft.runwayUsing = "22";
		aircraft.runwayCrossing = "99C";
		

	}

	protected override void Update () {
		base.Update();
	}
	
 /// <summary>
    /// Choose the best gate waypoint list based on the arriving aircraft's arrival gate
    /// </summary>
	public override void addGateWaypoints(){
		// Appends after parkingQueue. Gates 1 to 3 add an align point and a stop point; gate 4
		// passes gateAlign4B before gateAlign4. Any other gate number adds nothing, so the route
		// ends at parkingQueue.
		switch(aircraft.gate){
			case 1:{

				waypointList.Add(gateAlign1);
				waypointList.Add(gateStop1);
				break;
			}
			case 2:{

				waypointList.Add(gateAlign2);
				waypointList.Add(gateStop2);
				break;
			}
			case 3:{

				waypointList.Add(gateAlign3);
				waypointList.Add(gateStop3);
				break;
			}
			case 4:{

				waypointList.Add(gateAlign4B);
				waypointList.Add(gateAlign4);
				waypointList.Add(gateStop4);
				break;
			}
			default: break;
		}
	}


	public override void checkForCone(){
		aircraft.flightPhase = FlightPhase.downWind;
		
		// The window 152..272 drops two leading circuit entries, for example at a directPoint of
		// 200. A value of 130 misses it but lands in 112..312 and drops one. The bounds are
		// exclusive, so exactly 272 falls to the wider test. List.RemoveAt throws if the list has
		// fewer entries than are removed.
		if(directPoint(final) > 152 && directPoint(final) < 272){
			waypointList.RemoveAt(0);
			waypointList.RemoveAt(0);
			aircraft.flightPhase = FlightPhase.baseLeg;
		}else if(directPoint(final) > 112 && directPoint(final) < 312){
			waypointList.RemoveAt(0);
			aircraft.flightPhase = FlightPhase.baseLeg;
		}
		
		// Cleared whichever branch ran.
		aircraft.changingRunways = false;
	}
}
