/*
 * Gives a go-around on runway 22 a single waypoint, the goAroundEndOfPath marker under "Arr_22_W",
 * placed at the aircraft's elevation. Awake also sets the runway labels on the aircraft.
 */
using UnityEngine;
using System.Collections.Generic;

public class Path_LG_GoAround_22 : AircraftPath {
	Transform pathPoint;
	
	public Path_LG_GoAround_22() {
	}

	protected override void Awake() {
		base.Go();
		
		path = "Arr_22_W";
		
		// A missing marker makes Find return null, and reading .transform then throws.
		pathPoint = GameObject.Find(path + "/goAroundEndOfPath").transform;
		goAroundEndOfPath = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);
		
		waypointList = new List<Waypoint>();
		
		waypointList.Add(goAroundEndOfPath);
		
		aircraft.runwayUsing = "22";
		aircraft.runwayCrossing = "99C";
	}
}
