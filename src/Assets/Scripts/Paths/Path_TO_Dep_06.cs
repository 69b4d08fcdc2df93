using UnityEngine;

/// <summary>
/// Every marker under "Dep_06" named below must exist and be active, or Find returns null and the
/// .transform read throws.
/// </summary>
public class Path_TO_Dep_06 : AircraftPath { //this is for takeoff on 06 from the gate (from the apron)

	private Transform pathPoint;

	protected override void Awake() {
		// This runs first because the taxi and runway points below read aircraft.elevation.
		Go ();

		runwayAlignment = 60;

		//departure path
		path = "Dep_06";


		//pushback stops
		pathPoint = GameObject.Find(path + "/pushbackStop1").transform;
		// Pushback stops keep the marker's own height, while the taxi and runway points use
		// aircraft.elevation as their y.
		pushbackStop1 = new Waypoint(pathPoint.position.x, pathPoint.position.y , pathPoint.position.z, pathPoint.name);
		pathPoint = GameObject.Find(path + "/pushbackStop2").transform;
		pushbackStop2 = new Waypoint(pathPoint.position.x, pathPoint.position.y , pathPoint.position.z, pathPoint.name);
		pathPoint = GameObject.Find(path + "/pushbackStop3").transform;
		pushbackStop3 = new Waypoint(pathPoint.position.x, pathPoint.position.y , pathPoint.position.z, pathPoint.name);
		pathPoint = GameObject.Find(path + "/pushbackStop4").transform;
		pushbackStop4 = new Waypoint(pathPoint.position.x, pathPoint.position.y , pathPoint.position.z, pathPoint.name);


		//turn1
		pathPoint = GameObject.Find(path + "/turn1").transform;
		turn1 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//turn2
		pathPoint = GameObject.Find(path + "/turn2").transform;
		turn2 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//turn3
		pathPoint = GameObject.Find(path + "/turn3").transform;
		turn3 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//holdForOther
		pathPoint = GameObject.Find(path + "/holdForOther1").transform;
		holdForOther1 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		pathPoint = GameObject.Find(path + "/pastHoldForOther1").transform;
		pastHoldForOther1 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//makeAircraftATaxiShort
		pathPoint = GameObject.Find(path + "/makeAircraftATaxiShort").transform;
		makeAircraftATaxiShort = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);


		//turn
		pathPoint = GameObject.Find(path + "/turn4").transform;
		turn4 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		//holdForOther
		pathPoint = GameObject.Find(path + "/holdForOther2").transform;
		holdForOther2 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		pathPoint = GameObject.Find(path + "/pastHoldForOther2").transform;
		pastHoldForOther2 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);

		//holdShortLine
		pathPoint = GameObject.Find(path + "/holdShortLine").transform;
		holdShortLine = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		pathPoint = GameObject.Find(path + "/pastHoldShortLine").transform;
		pastHoldShortLine = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);


		//turnToLineUp
		pathPoint = GameObject.Find(path + "/turnToLineUp").transform;
		turnToLineUp = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);

		//lineUp
		pathPoint = GameObject.Find(path + "/lineUp").transform;
		lineUp = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);

		//accelerate
		pathPoint = GameObject.Find(path + "/accelerate").transform;
		accelerate = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);

		//rotate
		pathPoint = GameObject.Find(path + "/rotate_s").transform;
		rotate_s = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		pathPoint = GameObject.Find(path + "/rotate_m").transform;
		rotate_m = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		pathPoint = GameObject.Find(path + "/rotate_l").transform;
		rotate_l = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);


		//departureTurn
		pathPoint = GameObject.Find(path + "/departureTurn").transform;
		departureTurn = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);

		//endofPath
		pathPoint = GameObject.Find(path + "/endOfPath1").transform;
		endOfPath1 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);
		pathPoint = GameObject.Find(path + "/endOfPath2").transform;
		endOfPath2 = new Waypoint(pathPoint.position.x, aircraft.elevation , pathPoint.position.z, pathPoint.name);

		//randomly decide if it will head left or right to hand off
		if (Random.value<.5f) {
			endOfPath = endOfPath1;
		} else {
			endOfPath = endOfPath2;
		}

		//add waypoints to waypoint list that will be followed :
		
		waypointList = new System.Collections.Generic.List<Waypoint>();

		//add gate waypoints
		addGateWaypoints ();
		// This is the route order, and all three rotate points are in the list in this order.
		Waypoint[] waypoints = {turn1, turn2, turn3, holdForOther1, pastHoldForOther1, makeAircraftATaxiShort, turn4, holdForOther2, pastHoldForOther2, holdShortLine, pastHoldShortLine, turnToLineUp, lineUp, accelerate, rotate_s, rotate_m, rotate_l, departureTurn, endOfPath};
		waypointList.AddRange(waypoints);

		aircraft.runwayUsing = "06";
		aircraft.runwayCrossing = "15";
		aircraft.runwayCrossing2 = "08";
	}

	/// <summary>
	/// This appends one pushback stop for gates 1 to 4. Any other gate number adds nothing, and the
	/// route then starts at turn1.
	/// </summary>
	public override void  addGateWaypoints(){
		//using gate 1, we need to align with gate, then stop on gate
		switch (aircraft.gate){
		case 1:
			waypointList.Add(pushbackStop1);
			break;
		case 2:
			waypointList.Add(pushbackStop2);
			break;
		case 3:
			waypointList.Add(pushbackStop3);
			break;
		case 4:
			waypointList.Add(pushbackStop4);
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

	//this is necessary for pushback
	public override void setFlightPhase(){
		aircraft.flightPhase = FlightPhase.taxiShort;
	}
}
