/*
 * Sets up the go-around route after runway 09 as a single waypoint, read from the
 * "Arr_09/goAroundEndOfPath" scene object at aircraft elevation, and writes the runway labels on
 * the aircraft.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All go around paths after 09 runway. 
/// </summary>
public class Path_VH_GoAround_09 : AircraftPath {

	private Transform pathPoint;

	protected override void Awake () {
		base.Go ();
		
		path = "Arr_09";        
                  
        pathPoint = GameObject.Find(path + "/goAroundEndOfPath").transform;
        goAroundEndOfPath = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

		waypointList = new List<Waypoint>();

        waypointList.Add(goAroundEndOfPath);
		
        aircraft.runwayUsing = "09";
        aircraft.runwayCrossing = "99C";
	}
}
