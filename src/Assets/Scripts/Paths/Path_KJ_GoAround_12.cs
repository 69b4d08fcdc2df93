using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Go-around on runway 12 made of a single waypoint. Its marker is read from the Arr_12_N object,
/// so that object must hold goAroundEndOfPath.
/// </summary>
public class Path_KJ_GoAround_12 : AircraftPath
{
    Transform pathPoint;

    // Use this for initialization
    protected override void Awake()
    {
        base.Go();

        path = "Arr_12_N"; // this name must be the same as the name of the outermost GameObject holding the path meshes

        // create the points on the path
        pathPoint = GameObject.Find(path + "/goAroundEndOfPath").transform;
        goAroundEndOfPath = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

        // add points from various positions of points
        waypointList = new List<Waypoint>();


        // waypoints common to all flights
        Waypoint[] commonWaypoints = { goAroundEndOfPath };

        waypointList.AddRange(commonWaypoints);

        // Both runway fields get the same value here, unlike the arrival and departure paths.
        aircraft.runwayUsing = "99C";
        aircraft.runwayCrossing = "99C";
    }

}
