/*
 * Builds the Arr_26 go-around as a list holding only goAroundEndOfPath at the aircraft's current
 * elevation, and sets runwayUsing and runwayCrossing to a single shared literal.
 */
using System.Collections.Generic;
using UnityEngine;


public class Path_TO_GoAround_26 : AircraftPath {

    private Transform pathPoint;

    // Use this for initialization
    protected override void Awake() {
        // Go() is called before aircraft is first read below.
        Go();

        path = "Arr_26";

        pathPoint = GameObject.Find(path + "/goAroundEndOfPath").transform;
        goAroundEndOfPath = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

        waypointList = new List<Waypoint>();
        waypointList.Add(goAroundEndOfPath);

        aircraft.runwayUsing = "99C";

        aircraft.runwayCrossing = "99C";

        //end Path_TO_GoAround_26
    }


}
