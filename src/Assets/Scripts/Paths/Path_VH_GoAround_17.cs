/*
 * Builds the runway 17 go-around path: one end waypoint taken from the "Arr_17" scene group, held
 * at aircraft elevation, plus runway "17" and crossing labels on the aircraft.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All go around paths after 17 runway. 
/// </summary>
public class Path_VH_GoAround_17 : AircraftPath {

	private Transform pathPoint;

	protected override void Awake () {
		base.Go ();
		
		path = "Arr_17";        
                  
        pathPoint = GameObject.Find(path + "/goAroundEndOfPath").transform;
        goAroundEndOfPath = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		waypointList = new List<Waypoint>();

        waypointList.Add(goAroundEndOfPath);
		
        aircraft.runwayUsing = "17";
        aircraft.runwayCrossing = "99C";
	}
}
