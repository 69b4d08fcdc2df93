/*
 * Offsets a position on the X–Z plane backward from a heading given in degrees, where heading 0
 * points along +Z and 90 along +X. Spawn and gate-stop positions use a distance that depends on
 * the aircraft type, with the gate stop at 90 percent of it. Waypoints use a fixed 1500 units.
 * Each axis has its own method, so a caller must pass the same heading and type to the X and Z
 * pair to get one consistent point.
 */
using UnityEngine;

public static class AdjustPositionByAngle
{

    /// <summary>
    /// Looks up the offset distance for a type. Any type without a case leaves it at 0, so the
    /// adjust methods then return the input unchanged.
    /// </summary>
    private static float doorDistance(AircraftType type)
    {
        var offsetDistance = 0.00f;
        
        switch (type)
        {
                case AircraftType.A320:
                    offsetDistance = 27.0f;
                break;

                case AircraftType.A380:
                    offsetDistance = 53.0f;
                break;

                case AircraftType.B747:
                    offsetDistance = 45.0f;
                break;

                case AircraftType.B757:
                    offsetDistance = 41.0f;
                break;
                
                case AircraftType.B767:
                    offsetDistance = 35.0f;
                break;

                case AircraftType.B787:
                    offsetDistance = 36.0f;
                break;

                case AircraftType.DH8:
                    offsetDistance = 15.0f;
                break;

                case AircraftType.DH8C:
                    offsetDistance = 15.0f;
                break;

                case AircraftType.Concorde:
                    offsetDistance = 35.0f;
                break;

                case AircraftType.C172F:
                    offsetDistance = 8.0f;
                break;

                case AircraftType.CL215F:
                    offsetDistance = 15.0f;
                break;

                case AircraftType.DHC2F:
                    offsetDistance = 9.0f;
                break;

                case AircraftType.DHC3F:
                    offsetDistance = 10.0f;
                break;

                case AircraftType.DHC6F:
                    offsetDistance = 11.0f;
                break;
        }
        
        return offsetDistance;
    }

    public static float adjustInstantiationX(float xPos, AircraftType type, float heading)
    {
        // With heading 90, cos(0) is 1, so X drops by the full distance. With heading 0, cos(-90)
        // is 0 and X is unchanged.
        float newXpos = xPos - (Mathf.Cos((-90 + heading) * Mathf.Deg2Rad) * doorDistance(type));

        return newXpos;
    }

    public static float adjustInstantiationZ(float zPos, AircraftType type, float heading)
    {
        // With heading 0, sin(-90) is -1, so an A320 at z 100 moves to z 73. With heading 90, Z
        // stays put.
        float newZpos = zPos + (Mathf.Sin((-90 + heading) * Mathf.Deg2Rad) * doorDistance(type));

        return newZpos;
    }

    public static float adjustGateStopX(float xPos, AircraftType type, float heading)
    {
        // This is the same offset as adjustInstantiationX scaled by 0.9, so an A320 stops 24.3
        // units back instead of 27.
        float newXpos = xPos - (Mathf.Cos((-90 + heading) * Mathf.Deg2Rad) * doorDistance(type) * 0.9f);

        return newXpos;
    }

    public static float adjustGateStopZ(float zPos, AircraftType type, float heading)
    {
        float newZpos = zPos + (Mathf.Sin((-90 + heading) * Mathf.Deg2Rad) * doorDistance(type) * 0.9f);

        return newZpos;
    }

    public static float adjustWaypointX(float xPos, float runwayHeading)
    {
        float distance = 1500.0f;
        // A runway heading of 90 puts the waypoint 1500 units toward -X.
        float newXpos = xPos - (Mathf.Cos((-90 + runwayHeading) * Mathf.Deg2Rad) * distance);

        return newXpos;
    }

    public static float adjustWaypointZ(float zPos, float runwayHeading)
    {
        float distance = 1500.0f;
        float newZpos = zPos + (Mathf.Sin((-90 + runwayHeading) * Mathf.Deg2Rad) * distance);

        return newZpos;
    }
}
