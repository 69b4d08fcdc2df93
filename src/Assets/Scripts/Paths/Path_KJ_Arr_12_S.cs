/*
 * Builds the arrival route for runway "12" that ends at apron 2, from markers under the "Arr_12_S"
 * scene object. Awake converts those markers into Waypoints, collects circuit points, trims them
 * with the same band test as Path_KJ_Arr_12_N, then appends the landing and taxi sequence. Only
 * gates 6 and 7 have points on this route, and they are added later by addGateWaypoints. At the
 * end, Awake resets aircraft.elevation and records apron and runway on the shared aircraft object.
 */
using UnityEngine;

public class Path_KJ_Arr_12_S : AircraftPath
{
    /// <summary>
    /// Scratch reference reused for each marker lookup; only the copied coordinates are kept.
    /// </summary>
    Transform pathPoint;

    // Use this for initialization
    protected override void Awake()
    {
        base.Go();

        runwayAlignment = 112.5f;

        path = "Arr_12_S";

        // A missing child makes GameObject.Find return null and .transform throw. Circuit points
        // keep the marker's own y.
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
        // Ground points take y from aircraft.elevation before it is set to 0 at the end of Awake.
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

        pathPoint = GameObject.Find(path + "/turn1").transform;
        turn1 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

        pathPoint = GameObject.Find(path + "/parkingQueue").transform;
        parkingQueue = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateAlign6").transform;
        gateAlign6 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateAlign7").transform;
        gateAlign7 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);


        pathPoint = GameObject.Find(path + "/gateStop6").transform;
        // Stops are adjusted by aircraft type with the angle 202.5, where the apron 1 routes use
        // 22.5.
        gateStop6 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 202.5f), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType, 202.5f), pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateStop7").transform;
        gateStop7 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 202.5f), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType, 202.5f), pathPoint.name);



        // Circuit points must be in the list before checkForCone removes from index 0. The landing
        // sequence comes after the trimming so it is never cut.
        waypointList = new System.Collections.Generic.List<Waypoint>();
        
        addNearestCircuitPointsToList();

        checkForCone();

        Waypoint[] waypointArray = { final, final2, final3, threshold, delayDeceleration, decelerateForExit, exit, turn1, parkingQueue };

        waypointList.AddRange(waypointArray);



        // This runs after all Waypoints are built, so their y keeps the earlier elevation.
        aircraft.elevation = 0;
        aircraft.apron = 2;
        aircraft.runwayUsing = "12";
        aircraft.runwayCrossing = "99C";

    }

    // Update is called once per frame
    protected override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Appends the align point then the stop point, and only for gates 6 and 7; every other gate
    /// number leaves the list ending at parkingQueue.
    /// </summary>
    public override void addGateWaypoints()
    {

        switch (aircraft.gate)
        {
            case 1:  break;
            case 2:  break;
            case 3:  break;
            case 4:  break;
            case 5:  break;
            case 6: waypointList.Add(gateAlign6);
                waypointList.Add(gateStop6); break;
            case 7: waypointList.Add(gateAlign7);
                waypointList.Add(gateStop7); break;
            case 8:  break;
            case 9:  break;                
            default: break;

        }
    }


    public override void checkForCone()
    {
        aircraft.flightPhase = FlightPhase.downWind;
        // Inner band is 52.5 to 172.5, exclusive. A value of 100 drops two entries and sets
        // baseLeg, and the list needs at least two entries.
        if (directPoint(final) > 52.5 && directPoint(final) < 172.5) {
            waypointList.RemoveAt(0);
            waypointList.RemoveAt(0);
            aircraft.flightPhase = FlightPhase.baseLeg;
        }
        else if (directPoint(final) > 12.5 && directPoint(final) < 212.5)  {
            waypointList.RemoveAt(0);
            aircraft.flightPhase = FlightPhase.baseLeg;
        }
        aircraft.changingRunways = false;
    }


}
