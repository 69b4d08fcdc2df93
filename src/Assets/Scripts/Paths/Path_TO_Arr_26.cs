using UnityEngine;

/// <summary>
/// Arrival route for runway 26, built from marker objects under "Arr_26". Each marker is looked up
/// by child name, so each one named below must exist and be active. Otherwise GameObject.Find
/// returns null, reading .transform throws, and Awake stops partway.
/// </summary>
public class Path_TO_Arr_26 : AircraftPath {
	
	private Transform pathPoint;

	protected override void Awake() {
		// This runs before any waypoint is built because the ground points below read
		// aircraft.elevation.
		Go ();

		runwayAlignment = 260;

		//outer circuit
		path = "Arr_26";
		
		//legD
		pathPoint = GameObject.Find(path + "/ld").transform;
		// Circuit points keep the marker's own height, while the points from final onward use
		// aircraft.elevation as their y. The coordinates are copied, so moving a marker later does
		// not move the waypoint.
		ld = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);
		
		//legB
		pathPoint = GameObject.Find(path + "/lb").transform;
		lb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);
		
		//finalLegB
		pathPoint = GameObject.Find(path + "/finalLb").transform;
		finalLb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);
		
		//legD
		pathPoint = GameObject.Find(path + "/rd").transform;
		rd = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);
		
		//legB
		pathPoint = GameObject.Find(path + "/rb").transform;
		rb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);
		
		//finalLegB
		pathPoint = GameObject.Find(path + "/finalRb").transform;
		finalRb = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);
		

		//now all the 'cone' options
		//sometimes the aircraft will turn onto final far away and sometimes it will just do a cone at the end of the line 'final', but having this full array of points is a cure for both. Also it means there is no stopping position and acceleration is hence constant
		pathPoint = GameObject.Find(path + "/final").transform;
		final = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		
		pathPoint = GameObject.Find(path + "/final2").transform;
		final2 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		
		pathPoint = GameObject.Find(path + "/final3").transform;
		final3 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		
		//threshold
		pathPoint = GameObject.Find(path + "/threshold").transform;
		threshold = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		
		//delayDeceleration
		pathPoint = GameObject.Find(path + "/delayDeceleration").transform;
		delayDeceleration = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		
		//decelerateForExit
		pathPoint = GameObject.Find(path + "/decelerateForExit").transform;
		decelerateForExit = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		
		///exit
		pathPoint = GameObject.Find(path + "/exit").transform;
		exit = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		
		
		///makeAircraftATaxiShort
		pathPoint = GameObject.Find(path + "/makeAircraftATaxiShort").transform;
		makeAircraftATaxiShort = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		

		//turn1 26
		pathPoint = GameObject.Find(path + "/turn1").transform;
		turn1 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//holdForOther
		pathPoint = GameObject.Find(path + "/holdForOther").transform;
		holdForOther = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		pathPoint = GameObject.Find(path + "/pastHoldForOther").transform;
		pastHoldForOther = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//turn2 26
		pathPoint = GameObject.Find(path + "/turn2").transform;
		turn2 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//turn3 26
		pathPoint = GameObject.Find(path + "/turn3").transform;
		turn3 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		
		
		//parkingQueue
		pathPoint = GameObject.Find(path + "/parkingQueue").transform;
		parkingQueue = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		
		//then make sure it approaches, but stops at stopGate1
		//gateAlign1
		pathPoint = GameObject.Find(path + "/gateAlign1").transform;
		gateAlign1 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//gateAlign2
		pathPoint = GameObject.Find(path + "/gateAlign2").transform;
		gateAlign2 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//gateAlign3
		pathPoint = GameObject.Find(path + "/gateAlign3").transform;
		gateAlign3 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//gateAlign4
		pathPoint = GameObject.Find(path + "/gateAlign4").transform;
		gateAlign4 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		
		
		
		//gateAlign1B
		pathPoint = GameObject.Find(path + "/gateAlign1B").transform;
		gateAlign1B = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//gateAlign2B
		pathPoint = GameObject.Find(path + "/gateAlign2B").transform;
		gateAlign2B = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//gateAlign3B
		pathPoint = GameObject.Find(path + "/gateAlign3B").transform;
		gateAlign3B = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//gateAlign4B
		pathPoint = GameObject.Find(path + "/gateAlign4B").transform;
		gateAlign4B = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);

		
			
		//select gate points
		//gateStop1
		pathPoint = GameObject.Find(path + "/gateStop1").transform;
		// Gate stops are shifted by AdjustPositionByAngle for the aircraft type. X and Z get the
		// same third argument, 5 for gate 1 and 350 for gates 2 to 4, and a change to one call
		// needs the matching change to the other.
		gateStop1 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType,5), aircraft.elevation , AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,5), pathPoint.name);
		//gateStop2
		pathPoint = GameObject.Find(path + "/gateStop2").transform;
		gateStop2 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType,350), aircraft.elevation , AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,350), pathPoint.name);
		//gateStop3
		pathPoint = GameObject.Find(path + "/gateStop3").transform;
		gateStop3 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType,350), aircraft.elevation , AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,350), pathPoint.name);
		//gateStop4
		pathPoint = GameObject.Find(path + "/gateStop4").transform;
		gateStop4 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType,350), aircraft.elevation , AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType,350), pathPoint.name);
		


		//add waypoints to waypoint list that will be followed :

		waypointList = new System.Collections.Generic.List<Waypoint>();
		
		//these go in circuit
		addNearestCircuitPointsToList();

		// checkForCone removes entries from the front of waypointList. It has to run after the
		// circuit points are added and before the final and taxi points are appended. Moved after
		// AddRange, it would drop different points.
		checkForCone ();
		// These are followed in this order, and addGateWaypoints appends its gate points after
		// parkingQueue.
		Waypoint[] waypoints = {final, final2, final3, threshold, delayDeceleration, decelerateForExit, exit, makeAircraftATaxiShort, turn1, holdForOther, pastHoldForOther, turn2, turn3, parkingQueue};
		waypointList.AddRange(waypoints);
		// This must stay after the last Waypoint that reads aircraft.elevation, because the points
		// above already hold the earlier value as their y.
		aircraft.elevation = 0;
		aircraft.apron = 1; //set apron location
		aircraft.runwayUsing = "26";
		aircraft.runwayCrossing = "15";
	}

	protected override void Update() {
		base.Update();
	}


	/// <summary>
	/// For gates 1 to 4 the align point is appended before the stop point, and the list is followed
	/// in order. Gates 5 to 9 and any other number leave the list unchanged.
	/// </summary>
	public override void  addGateWaypoints(){
		//using gate 1, we need to align with gate, then stop on gate
		switch (aircraft.gate){
		case 1:
			waypointList.Add(gateAlign1);
			waypointList.Add(gateStop1);
			break;
		case 2:
			waypointList.Add(gateAlign2);
			waypointList.Add(gateStop2);
			break;
		case 3:
			waypointList.Add(gateAlign3);
			waypointList.Add(gateStop3);
			break;
		case 4:
			waypointList.Add(gateAlign4);
			waypointList.Add(gateStop4);
			break;
		case 5: //I have not created a gate at the moment, so this section is not functional
			break;
		case 6: //I have not created a gate at the moment, so this section is not functional
			break;
		case 7: //I have not created a gate at the moment, so this section is not functional
			break;
		case 8: //I have not created a gate at the moment, so this section is not functional
			break;
		case 9: //I have not created a gate at the moment, so this section is not functional
			break;
		}
	}

	/// <summary>
	/// The bands are 60 and 100 either side of runwayAlignment 260: 200 to 320, and 160 to 359 (260
	/// + 100 = 360, kept just under). The narrow band is tested first because it lies inside the
	/// wide one. Example: 250 removes two entries and sets baseLeg, 180 or 340 removes one, and 100
	/// removes none and leaves downWind.
	/// </summary>
	public override void  checkForCone (){
		//don't take the cone if the aircraft is in a bad position
		aircraft.flightPhase = FlightPhase.downWind;
		// RemoveAt(0) throws ArgumentOutOfRangeException on an empty list. This branch needs at
		// least two entries in waypointList, and the next branch needs at least one.
		if((directPoint(final) > 200)&&(directPoint(final) < 320)){
			//can take the cone
			waypointList.RemoveAt(0); //remove the first coneOption which is final
			waypointList.RemoveAt(0); //remove the second coneOption
			//no need to remove third coneOption
			aircraft.flightPhase = FlightPhase.baseLeg;

		} else if((directPoint(final) > 160)&&(directPoint(final) < 359)){
			//can take the second cone
			waypointList.RemoveAt(0); //remove the first coneOption option
			aircraft.flightPhase = FlightPhase.baseLeg;
		}
		// This is cleared on every path through the method, whether or not any point was removed.
		aircraft.changingRunways = false;
	}
}
