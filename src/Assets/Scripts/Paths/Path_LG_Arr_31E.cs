/*
 * Builds the arrival route on the Arr_31_E path group for apron 2. Awake reads each named child
 * object into a Waypoint and lets addNearestCircuitPointsToList seed waypointList. It trims the
 * head of that list in checkForCone, then appends final approach, rollout and a taxi sequence
 * through makeAircraftATaxiShort, turn1, holdForOther and pastHoldForOther to parkingQueue.
 * addGateWaypoints afterwards appends the align and stop points for gates 6 to 9. Approach and
 * ground points use aircraft.elevation for y, read before Awake zeroes it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Path for Arrival 31 East
/// </summary>
public class Path_LG_Arr_31E: AircraftPath {




	/// <summary>
	/// Holds the last child looked up; it is reused for each Find in Awake.
	/// </summary>
	Transform pathPoint;

 /// <summary>
    /// Create all waypoints and add them to the list
    /// </summary>
	protected override void Awake () {
		base.Go();
		// Centre of the checkForCone windows: 302 ± 60 spans 242..362 and 302 ± 100 spans
		// 202..402. That is why each of those tests is written as a high part and a low part.
		runwayAlignment = 302F;
		path = "Arr_31_E";

		// Find needs an active object at this exact hierarchy path. Otherwise it returns null, and
		// the .transform access throws before any waypoint is built.
		pathPoint = GameObject.Find(path + "/ld").transform;
		ld = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/lb").transform;
		lb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/finalLb").transform;
		finalLb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/rd").transform;
		rd = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/rb").transform;
		rb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/finalRb").transform;
		finalRb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/final").transform;
		// Ground-level points take y from aircraft.elevation at this moment instead of the child's
		// height.
		final = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/final2").transform;
		final2 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/final3").transform;
		final3 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/threshold").transform;
		threshold = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);
		
		pathPoint = GameObject.Find(path + "/delayDeceleration").transform;
		delayDeceleration = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/decelerateForExit").transform;
		decelerateForExit = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/exit").transform;
		exit = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/makeAircraftATaxiShort").transform;
		makeAircraftATaxiShort = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/turn1").transform;
		turn1 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/holdForOther").transform;
		holdForOther = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/pastHoldForOther").transform;
		pastHoldForOther = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/parkingQueue").transform;
		parkingQueue = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/gateAlign9").transform;
		gateAlign9 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/gateAlign6").transform;
		gateAlign6 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/gateAlign7").transform;
		gateAlign7 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateAlign8").transform;
		gateAlign8 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/apronTurn1").transform;
		apronTurn1 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateStop9").transform;
		// Gate stop x and z are each adjusted by AdjustPositionByAngle for the aircraft type,
		// using the same per-gate constant for both axes: 280 for gate 9, then 136, 203 and 288.
		gateStop9 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 280), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,280), pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateStop6").transform;
		gateStop6 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 136), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,136), pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateStop7").transform;
		gateStop7 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 203), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,203), pathPoint.name);

		pathPoint = GameObject.Find(path+ "/gateStop8").transform;
		gateStop8 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 288), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,288), pathPoint.name);


		// A new, empty list, so index 0 in checkForCone is the first entry added by
		// addNearestCircuitPointsToList.
		waypointList = new List<Waypoint>();

		
		addNearestCircuitPointsToList();
		// Called before AddRange, so its removals act on the circuit entries and not on final or
		// the later points.
		checkForCone();
		
		// Unlike the 22 West route, four taxi points sit here between exit and parkingQueue.
		Waypoint[] waypointArray = 
		{final, final2, final3, threshold,
		delayDeceleration, decelerateForExit, exit, makeAircraftATaxiShort,
		turn1, holdForOther, pastHoldForOther, parkingQueue
		};
		waypointList.AddRange(waypointArray);
		
		// Zeroed only after all the waypoints above have copied it. The apron, runwayUsing "31"
		// and runwayCrossing "22" are fixed for this path.
		aircraft.elevation = 0F;
		aircraft.apron = 2;
		aircraft.runwayUsing = "31";
		aircraft.runwayCrossing = "22";
	}
	
	protected override void Update () {
		base.Update();
	}
	
 /// <summary>
    /// Choose the best gate waypoint list based on the arriving aircraft's arrival gate
    /// </summary>
	public override void addGateWaypoints(){
		// Gates 8 and 9 first pass apronTurn1 before their align point, while gates 6 and 7 go
		// straight to theirs. Gates outside 6 to 9 add nothing, so the route ends at parkingQueue.
		switch(aircraft.gate){
			case 6:{

				waypointList.Add(gateAlign6);
				waypointList.Add(gateStop6);
				break;
			}
			case 7:{

				waypointList.Add(gateAlign7);
				waypointList.Add(gateStop7);
				break;
			}
			case 8:{

				waypointList.Add(apronTurn1);
				waypointList.Add(gateAlign8);
				waypointList.Add(gateStop8);
				break;
			}
			case 9:{

				waypointList.Add(apronTurn1);
				waypointList.Add(gateAlign9);
				waypointList.Add(gateStop9);
				break;
			}
			default: break;
		}
	}


	public override void checkForCone(){
		aircraft.flightPhase = FlightPhase.downWind;
		
		// Window 242..362: 302 + 60 = 362, so the < 2 test covers the part of that window beyond
		// 360. A directPoint of 350 or 1 drops two circuit entries and sets baseLeg. List.RemoveAt
		// throws if fewer entries are present.
		if(directPoint(final) > 242 || directPoint(final) < 2){
			waypointList.RemoveAt(0);
			waypointList.RemoveAt(0);
			aircraft.flightPhase = FlightPhase.baseLeg;
		}else if(directPoint(final) > 202 || directPoint(final) < 42){
			waypointList.RemoveAt(0);
			aircraft.flightPhase = FlightPhase.baseLeg;
		}
		
		// Always cleared at the end, whether or not any entries were removed.
		aircraft.changingRunways = false;
	}
}
