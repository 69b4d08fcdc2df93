/*
 * Builds the runway 12 departure route from marker objects under the scene object named by path,
 * then assembles the waypointList from pushback to climb-out. Awake creates each Waypoint and
 * picks one of two end points at random. addGateWaypoints then puts the gate's pushback stop at
 * the head of the list, and the fixed taxi, line-up, take-off and departure points are appended
 * after it. setFlightPhase puts the aircraft in the taxiOut phase.
 */
using UnityEngine;
using System.Collections.Generic;

public class Path_KJ_Dep_12_N : AircraftPath
{
	private Transform pathPoint;
	
	protected override void Awake()
	{
		base.Go();
		
		runwayAlignment = 112.5f;
		path            = "Dep_12_N";		
		
		// The pushback stops keep the marker's own y height, while the points from turn1 on use
		// aircraft.elevation instead.
		pathPoint = GameObject.Find(path + "/pushbackStop1").transform;
		pushbackStop1 = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);		
		
		pathPoint = GameObject.Find(path + "/pushbackStop2").transform;
		pushbackStop2 = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/pushbackStop3").transform;
		pushbackStop3 = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);		
		
		pathPoint = GameObject.Find(path + "/pushbackStop4").transform;
		pushbackStop4 = new Waypoint(pathPoint.position.x, pathPoint.position.y, pathPoint.position.z, pathPoint.name);				
		
		pathPoint = GameObject.Find(path + "/turn1").transform;
		turn1 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		pathPoint = GameObject.Find(path + "/turn2").transform;
		turn2 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);
		
		pathPoint = GameObject.Find(path + "/holdShortLine").transform;
		holdShortLine = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);					
		
		pathPoint = GameObject.Find(path + "/pastHoldShortLine").transform;
		pastHoldShortLine = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);					
		
		pathPoint = GameObject.Find(path + "/turnToLineUp").transform;
		turnToLineUp = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);					
		
		pathPoint = GameObject.Find(path + "/lineUp").transform;
		lineUp = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);					

		pathPoint = GameObject.Find(path + "/accelerate").transform;
		accelerate = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);								
		
		pathPoint = GameObject.Find(path + "/rotate_s").transform;
		rotate_s = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);							
		
		pathPoint = GameObject.Find(path + "/rotate_m").transform;
		rotate_m = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);							

		pathPoint = GameObject.Find(path + "/rotate_l").transform;
		rotate_l = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);											
		
		pathPoint = GameObject.Find(path + "/departureTurn").transform;
		departureTurn = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);			
		
		pathPoint = GameObject.Find(path + "/endOfPath1").transform;
		endOfPath1 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);
		
		pathPoint = GameObject.Find(path + "/endOfPath2").transform;
		endOfPath2 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);
  	
  		// Random.value lies in 0 to 1, so each end point is chosen about half the time; for
  		// example, 0.3 selects endOfPath1 and 0.5 selects endOfPath2. Only the chosen one enters
  		// the list.
  		if (Random.value < 0.5f)
  			endOfPath = endOfPath1;
  		else
  			endOfPath = endOfPath2;
  		
		waypointList = new List<Waypoint>();
		
		// Called on the still-empty list, so the pushback stop becomes the first waypoint when the
		// gate has one. A gate outside 1 to 9 adds nothing, and the route then starts at turn1.
		addGateWaypoints();
		
		// All three rotate points are placed one after another, followed by departureTurn and the
		// randomly chosen end point.
		Waypoint[] waypointArray = { turn1, turn2,
							holdShortLine, pastHoldShortLine, turnToLineUp, lineUp,
							accelerate, rotate_s, rotate_m, rotate_l, 							
							departureTurn, endOfPath };
		waypointList.AddRange(waypointArray);
		
		aircraft.runwayUsing = "12";
		aircraft.runwayCrossing = "99C";
	}
	
	public override void addGateWaypoints()
	{
		// Each listed gate adds exactly one pushback stop, and no apron turn is added on this
		// route.
		switch (aircraft.gate)
		{
			case 1: waypointList.Add(pushbackStop1); break;
			case 2: waypointList.Add(pushbackStop2); break;
			case 3: waypointList.Add(pushbackStop3); break;
			case 4: waypointList.Add(pushbackStop4); break;			
			case 5: waypointList.Add(pushbackStop5); break;						
			case 6: waypointList.Add(pushbackStop6); break;
			case 7: waypointList.Add(pushbackStop7); break;
			case 8: waypointList.Add(pushbackStop8); break;	
			case 9: waypointList.Add(pushbackStop9); break;			
		}
	}
	
    public override void setFlightPhase()
    {
        // Marks the aircraft as taxiing out from the gate side.
        aircraft.flightPhase = FlightPhase.taxiOut;
    }		
}
