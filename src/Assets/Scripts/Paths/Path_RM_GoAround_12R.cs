/*
 * Builds a one-point route for runway 12R. It reads the goAroundEndOfPath marker under Arr_12R,
 * puts it at the aircraft's current elevation as the only waypoint, and tags the aircraft with
 * runway 12R.
 */
using UnityEngine;
using System.Collections.Generic;


public class Path_RM_GoAround_12R : AircraftPath {
    private Transform pathPoint;
    public Path_RM_GoAround_12R() {

    }
    protected override void Awake() {
        Go();
        path = "Arr_12R";
        pathPoint = GameObject.Find(path+ "/goAroundEndOfPath").transform;
        goAroundEndOfPath = new Waypoint(
            pathPoint.position.x, 
            aircraft.elevation,
            pathPoint.position.z,
            pathPoint.name);
        waypointList = new List<Waypoint>();
        waypointList.Add(goAroundEndOfPath);
        aircraft.runwayUsing = "12R";
        aircraft.runwayCrossing = "99C";
    }
}
