/*
 * Makes the whole waypoint list a single point for runway 30L: the goAroundEndOfPath marker under
 * Arr_30L, placed at the aircraft's current elevation. The aircraft is then tagged with runway 30L
 * and crossing 99C.
 */
using UnityEngine;
using System.Collections.Generic;


public class Path_RM_GoAround_30L : AircraftPath {
    private Transform pathPoint;
    public Path_RM_GoAround_30L() {

    }
    protected override void Awake() {
        Go();
        path = "Arr_30L";
        pathPoint = GameObject.Find(path+ "/goAroundEndOfPath").transform;
        goAroundEndOfPath = new Waypoint(
            pathPoint.position.x, 
            aircraft.elevation,
            pathPoint.position.z,
            pathPoint.name);
        waypointList = new List<Waypoint>();
        waypointList.Add(goAroundEndOfPath);
        aircraft.runwayUsing = "30L";
        aircraft.runwayCrossing = "99C";
    }
}
