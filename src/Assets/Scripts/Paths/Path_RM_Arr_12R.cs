/*
 * Builds the arrival route for runway "12R" and records "12L" as the runway crossed on the way in.
 * Awake turns the markers under "Arr_12R" into Waypoints and seeds waypointList with the nearest
 * circuit points. checkForCone then removes up to two leading entries. The fixed sequence is
 * appended last, where the taxi stage runs through makeAircraftATaxiShort, holdForOther and
 * pastHoldForOther instead of turn points. addGateWaypoints adds the chosen gate's align and stop
 * points afterwards. Elevation is copied into the ground waypoints before it is set to zero, so
 * that ordering matters.
 */
using System.Collections.Generic;
using UnityEngine;

public class Path_RM_Arr_12R : AircraftPath {

    /// <summary>
    /// Reused for each marker lookup; it only holds the last transform found.
    /// </summary>
    Transform pathPoint;

    public Path_RM_Arr_12R () {}

    protected override void Awake() {
        base.Go();

        runwayAlignment = 125f;

        path = "Arr_12R";
        
        // Find walks the hierarchy path "Arr_12R/ld". If the object is absent or inactive, Find
        // returns null, and .transform throws, so Awake stops at the first missing marker.
        pathPoint = GameObject.Find(path + "/ld").transform;
        // Circuit points use the marker's own y; the waypoints from final onward replace y with
        // aircraft.elevation.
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
        // aircraft.elevation is still its incoming value here; the reset to 0 happens only at the
        // end of Awake.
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
        
        // These three taxi markers replace the turn points of the other arrival paths and are
        // appended between exit and parkingQueue.
        pathPoint = GameObject.Find(path + "/makeAircraftATaxiShort").transform;
        makeAircraftATaxiShort = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);
        
        pathPoint = GameObject.Find(path + "/holdForOther").transform;
        holdForOther = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);
        
        pathPoint = GameObject.Find(path + "/pastHoldForOther").transform;
        pastHoldForOther = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);
        
        pathPoint = GameObject.Find(path + "/parkingQueue").transform;
        parkingQueue = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateAlign1").transform;
        gateAlign1 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateAlign2").transform;
        gateAlign2 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateAlign3").transform;
        gateAlign3 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateAlign4").transform;
        gateAlign4 = new Waypoint(pathPoint.position.x, aircraft.elevation, pathPoint.position.z, pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateStop1").transform;
        // x and z pass through AdjustPositionByAngle with the aircraft type and angle 35f, so the
        // final stop position depends on aircraftType.
        gateStop1 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 35f), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType, 35f), pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateStop2").transform;
        gateStop2 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 35f), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType, 35f), pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateStop3").transform;
        gateStop3 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 35f), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType, 35f), pathPoint.name);

        pathPoint = GameObject.Find(path + "/gateStop4").transform;
        gateStop4 = new Waypoint(AdjustPositionByAngle.adjustGateStopX(pathPoint.position.x, aircraft.aircraftType, 35f), aircraft.elevation, AdjustPositionByAngle.adjustGateStopZ(pathPoint.position.z, aircraft.aircraftType, 35f), pathPoint.name);

        // The sequence is fixed: circuit points, then checkForCone's removals from index 0, then
        // AddRange. Reordering would let the removals hit final or later points.
        waypointList = new List<Waypoint>();
        addNearestCircuitPointsToList();
        checkForCone();
        // Eleven fixed points, appended in this order after whatever circuit points remain.
        Waypoint[] waypointArray = {final, final2, final3, threshold, delayDeceleration, decelerateForExit, exit, makeAircraftATaxiShort, holdForOther, pastHoldForOther, parkingQueue};
        waypointList.AddRange(waypointArray);
        
        // Placed after all Waypoint construction so the ground points keep the pre-reset
        // elevation.
        aircraft.elevation = 0f;
        aircraft.apron = 1;
        aircraft.runwayUsing = "12R";
        // Unlike the other arrival paths shown, this one records a runway as the crossing.
        aircraft.runwayCrossing = "12L";
    }

    protected override void Update() {
        // Passes straight through to the base update.
        base.Update();
    }

    public override void addGateWaypoints() {
        // Adds align then stop for gates 1 to 4; an unmatched gate adds no points, so the list
        // then ends at parkingQueue.
        switch (aircraft.gate) {
            case 1:
                waypointList.Add(gateAlign1);
                waypointList.Add(gateStop1);
                break;
            case 2:
                waypointList.Add(gateAlign2);
                waypointList.Add(gateStop2);
                break;
            case 3:
                waypointList.Add(gateAlign3);
                waypointList.Add(gateStop3);
                break;
            case 4:
                waypointList.Add(gateAlign4);
                waypointList.Add(gateStop4);
                break;
            default:
                break;
        }
    }

    public override void checkForCone() {
        // Default phase; kept when directPoint(final) is 225 or more, or 25 or less, e.g. 250, and
        // all circuit points stay.
        aircraft.flightPhase = FlightPhase.downWind;
        //coming on to the runway directly
        if (directPoint(final) > 65f && directPoint(final) < 185f) {
            // Inner window 125 ± 60 (65 to 185). For example, 150 removes two leading points.
            // RemoveAt throws ArgumentOutOfRangeException if the list is shorter.
            waypointList.RemoveAt(0); waypointList.RemoveAt(0); //Remove initial waypoints

            aircraft.flightPhase = FlightPhase.baseLeg;
        }
        //coming in at a 45 degree angle, removes only the first point
        else if (directPoint(final) > 25f && directPoint(final) < 225f) {
            // Only the outer bands, 25 to 65 and 185 to 225, get here; for example, 40 removes one
            // point.
            waypointList.RemoveAt(0);

            aircraft.flightPhase = FlightPhase.baseLeg;
        }

        // Always cleared at the end, whatever the branch outcome.
        aircraft.changingRunways = false;
    }
}
