/*
 * Builds the runway 30 arrival route from marker objects placed under the scene object named by
 * path. Each marker's transform becomes a Waypoint, and Awake then assembles the ordered
 * waypointList the aircraft follows. addNearestCircuitPointsToList seeds the list, checkForCone
 * trims its head according to the bearing to final, and the approach, rollout and taxi points are
 * appended in a fixed order. Gate parking points are kept aside and are appended only when
 * addGateWaypoints runs, so until then the list ends at parkingQueue. The aircraft's elevation,
 * apron and runway fields are written last, after every waypoint exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class Path_KJ_Arr_30_S : AircraftPath
{
	private Transform pathPoint;
	
	protected override void Awake()
	{
		// Runs before anything below reads aircraft or fills the inherited waypoint fields.
		base.Go();
		
		runwayAlignment = 292.5f;
		path            = "Arr_30_S";
		
		// Each marker is found by the name "Arr_30_S/<name>". A missing marker makes
		// GameObject.Find return null, so reading .transform then throws and Awake stops. The six
		// circuit points read here keep the marker's own y height.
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
		// From final on, every point takes aircraft.elevation as its height instead of the
		// marker's y. All the ground-level points therefore share the height the aircraft had when
		// Awake ran.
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
		
		pathPoint = GameObject.Find(path + "/holdForOther").transform;
		holdForOther = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);					
		
		pathPoint = GameObject.Find(path + "/pastHoldForOther").transform;
		pastHoldForOther = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);					
		
		pathPoint = GameObject.Find(path + "/turn1").transform;
		turn1 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);					

		pathPoint = GameObject.Find(path + "/turn2").transform;
		turn2 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);					
		
		pathPoint = GameObject.Find(path + "/turn3").transform;
		turn3 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);					
		
		pathPoint = GameObject.Find(path + "/parkingQueue").transform;
		parkingQueue = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);			
		
		pathPoint = GameObject.Find(path + "/gateAlign6").transform;
		gateAlign6 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/gateAlign7").transform;
		gateAlign7 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);
		
		pathPoint = GameObject.Find(path + "/gateStop6").transform;
		// Gate stop positions are shifted on x and z by AdjustPositionByAngle, using the aircraft
		// type and the same 202.5f for both gates. The stopping spot can therefore differ by
		// aircraft type, while the height stays aircraft.elevation.
		gateStop6 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 202.5f), 
								 aircraft.elevation, 
						         AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType, 202.5f), 
						         pathPoint.name);

		pathPoint = GameObject.Find(path + "/gateStop7").transform;
		gateStop7 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 202.5f), 
								 aircraft.elevation, 
						         AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType, 202.5f), 
						         pathPoint.name);		
		
		// The list starts empty and is filled in three ordered steps: circuit points, trimming by
		// checkForCone, then the fixed approach sequence.
		waypointList = new List<Waypoint>();
		
		addNearestCircuitPointsToList();
		
		// This must run before the AddRange below, because its RemoveAt(0) calls take from the
		// head of the list. Run afterwards, they would remove final and the points after it.
		checkForCone();
		
		Waypoint[] waypointArray = { final, final2, final3, threshold, delayDeceleration, decelerateForExit, exit, makeAircraftATaxiShort,
					turn1, turn2, turn3,
					holdForOther, pastHoldForOther, parkingQueue };
		waypointList.AddRange(waypointArray);
		
		// Elevation is zeroed only after every Waypoint above has copied it, so the points keep
		// the earlier height while the aircraft itself now reports 0.
		aircraft.elevation   = 0f;
		aircraft.apron       = 2;
		aircraft.runwayUsing = "30";
		aircraft.runwayCrossing = "30";
	}

	protected override void Update()
	{
		base.Update();
	}

	public override void addGateWaypoints()
	{
		// Only gates 6 and 7 have parking points on this route, and each adds its align point and
		// then its stop point to the end of the list. Every other gate number leaves the list
		// unchanged.
		switch (aircraft.gate)
		{
			case 1: break;
			case 2: break;
			case 3: break;
			case 4: break;
			case 5: break;
			case 6:
				waypointList.Add(gateAlign6); waypointList.Add(gateStop6);
				break;
			case 7:
				waypointList.Add(gateAlign7); waypointList.Add(gateStop7);
				break;
			case 8: break;
			case 9: break;
			default: break;
		}		
	}

    public override void checkForCone()
    {
        print("new path, flight phase set to " + aircraft.flightPhase + "vefore downwind assignment");
        // The phase starts as downWind and becomes baseLeg only when one of the bearing tests
        // below trims the list.
        aircraft.flightPhase = FlightPhase.downWind;

        // directPoint(final) is evaluated afresh in each comparison. A bearing strictly between
        // 232.5 and 352.5, for example 300, drops two leading entries. This needs at least two
        // entries in the list, or RemoveAt throws.
        if (directPoint(final) > 232.5f && directPoint(final) < 352.5f)
        //If the angle from the aircraft to the final waypoint is greater than 232.5 and less than 352.5
        {
            waypointList.RemoveAt(0); //then remove the first 2 waypoints.
            waypointList.RemoveAt(0);
            aircraft.flightPhase = FlightPhase.baseLeg;
        }
        //If the angle from the aircraft to the final waypoint is greater than 192.5 or less than 32.5
        else if (directPoint(final) > 192.5f || directPoint(final) < 32.5f) //then remove the first waypoint.
        {
            waypointList.RemoveAt(0);
            aircraft.flightPhase = FlightPhase.baseLeg;
        }

        // Cleared on every call, whichever branch was taken.
        aircraft.changingRunways = false;
    }	
}
