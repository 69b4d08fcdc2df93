/*
 * Builds a single-waypoint go-around path from the "Arr_06/goAroundEndOfPath" scene marker and
 * sets the aircraft's runway fields.
 */
using UnityEngine;

public class Path_TO_GoAround_06 : AircraftPath
{
    private Transform pathPoint;

    public Path_TO_GoAround_06()
    {


    }


    protected override void Awake()
    {

        base.Go();



        path = "Arr_06";


        pathPoint = GameObject.Find(path + "/goAroundEndOfPath").transform;
        // The waypoint's height comes from aircraft.elevation, not from the marker's y position.
        goAroundEndOfPath = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);


        waypointList = new System.Collections.Generic.List<Waypoint>();

        waypointList.Add(goAroundEndOfPath);

        aircraft.runwayUsing = "99C";
        aircraft.runwayCrossing = "99C";
    }


}
