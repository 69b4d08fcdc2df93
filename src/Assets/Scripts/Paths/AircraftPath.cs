/*
 * Moves one aircraft along a scripted route and applies one-time events along the way. Each frame
 * it steers toward the head of waypointList, drops that waypoint once the aircraft is inside a
 * square capture box around it, and then tests a fixed set of named event points. Each event point
 * fires once and changes the aircraft's flight phase, speed, heading, altitude target or gate
 * state. Update runs these three steps in that order, and the box size that activePointHitTest
 * picks for the current phase is the one the event tests use in the same frame. All shared state
 * lives on the Aircraft component and on each Waypoint's expired flag, and Main.refreshPanel is
 * called after nearly every phase change.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One instance per aircraft object. Go looks up an Aircraft on the same GameObject and a Main on
/// the scene object named main. The empty virtual methods do nothing unless a derived class
/// overrides them.
/// </summary>
public class AircraftPath : MonoBehaviour {
	
	/// <summary>
	/// When true, Update returns at once, so no steering, waypoint removal or event firing happens,
	/// and the aircraft's own state is left as it is.
	/// </summary>
	public bool inactive;
	/// <summary>
	/// Set by Go from the same GameObject. Every method here reads and writes the aircraft's phase,
	/// speeds, headings and assigned altitude through this reference.
	/// </summary>
	public Aircraft aircraft;
	/// <summary>
	/// Found by name in Go and used only to refresh the panel for this aircraft after a phase
	/// change.
	/// </summary>
	public Main main;
	
	/// <summary>
	/// Route queue whose index 0 is the active target: directActivePoint steers toward it and
	/// activePointHitTest removes it when reached. An empty list stops both.
	/// addNearestCircuitPointsToList appends to its end, not its front.
	/// </summary>
	public List<Waypoint> waypointList;
	/// <summary>
	/// Read only in the too-high-at-threshold log message.
	/// </summary>
	public string path;
	
	/// <summary>
	/// Approximates 180/π (57.2958) and converts Atan2 radians to degrees, so π/2 becomes 90.01
	/// rather than exactly 90.
	/// </summary>
	public float MATH180DIVPI = 57.3f;
	/// <summary>
	/// Half-width of the square capture box used by every hit test. activePointHitTest reassigns it
	/// at the start of each active Update (100, 70, 40 or 5), so a value set in the inspector does
	/// not survive the first frame.
	/// </summary>
	public float detectionDistance = 40f;
	/// <summary>
	/// Multiplied by aircraft.speed to get the radius inside which directActivePoint stops
	/// recomputing the bearing. With speed 50 and the default 2, the heading is frozen for the last
	/// 100 units before the point.
	/// </summary>
	public float coneOfAmbiguity = 2f;
	
	/// <summary>
	/// Copied to the aircraft once in Go. It is also the heading an aircraft in flare or landing
	/// roll is snapped to at delayDeceleration.
	/// </summary>
	public float runwayAlignment = 360f;

	/// <summary>
	/// Child object named radar. It is hidden at a successful threshold crossing and shown again at
	/// rotation.
	/// </summary>
	GameObject radarBlip;
	/// <summary>
	/// Last bearing computed while outside the cone, reused while inside it. It starts at 0, so an
	/// aircraft that begins inside the cone of its first waypoint is assigned heading 0.
	/// </summary>
	float headingHoldInsideCone;
	
	// event waypoints
	public Waypoint ld = new Waypoint(0,0,0, string.Empty);
	/// <summary>
	/// Event points tested one by one in waypointEventsHitTest. Each acts at most once, because its
	/// expired flag is set on the first hit. All start at (0,0,0), so a point that is never moved
	/// is still tested against the origin unless something sets its expired flag.
	/// </summary>
	public Waypoint lb = new Waypoint(0,0,0, string.Empty);
	public Waypoint rd = new Waypoint(0,0,0, string.Empty);
	public Waypoint rb = new Waypoint(0,0,0, string.Empty);
	public Waypoint finalLb = new Waypoint(0,0,0, string.Empty);
	public Waypoint finalRb = new Waypoint(0,0,0, string.Empty);
	/// <summary>
	/// final, final2 and final3 form a lineup chain. Reaching final2 snaps the yaw toward final3,
	/// and reaching final3 snaps it toward threshold.
	/// </summary>
	public Waypoint final = new Waypoint(0,0,0, string.Empty);
	public Waypoint final2 = new Waypoint(0,0,0, string.Empty);
	public Waypoint final3 = new Waypoint(0,0,0, string.Empty);
	public Waypoint threshold = new Waypoint(0,0,0, string.Empty);
	public Waypoint delayDeceleration = new Waypoint(0,0,0, string.Empty);
	public Waypoint decelerateForExit = new Waypoint(0,0,0, string.Empty);
	public Waypoint exit = new Waypoint(0,0,0, string.Empty);
	public Waypoint makeAircraftATaxiShort = new Waypoint(0,0,0, string.Empty);
	public Waypoint parkingQueue = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateBank1 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateBank2 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateBank3 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign1 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign2 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign3 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign4 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign5 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign6 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign7 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign8 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign9 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign1B = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign2B = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign3B = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign4B = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign5B = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign6B = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign7B = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign8B = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateAlign9B = new Waypoint(0,0,0, string.Empty);
	/// <summary>
	/// Reaching any gateStop zeroes assigned speed and reports arrival, whichever gate the aircraft
	/// was given.
	/// </summary>
	public Waypoint gateStop1 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateStop2 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateStop3 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateStop4 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateStop5 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateStop6 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateStop7 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateStop8 = new Waypoint(0,0,0, string.Empty);
	public Waypoint gateStop9 = new Waypoint(0,0,0, string.Empty);
	/// <summary>
	/// Tested only for departures. Reaching one ends a pushback still in progress.
	/// </summary>
	public Waypoint pushbackStop1 = new Waypoint(0,0,0, string.Empty);
	public Waypoint pushbackStop2 = new Waypoint(0,0,0, string.Empty);
	public Waypoint pushbackStop3 = new Waypoint(0,0,0, string.Empty);
	public Waypoint pushbackStop4 = new Waypoint(0,0,0, string.Empty);
	public Waypoint pushbackStop5 = new Waypoint(0,0,0, string.Empty);
	public Waypoint pushbackStop6 = new Waypoint(0,0,0, string.Empty);
	public Waypoint pushbackStop7 = new Waypoint(0,0,0, string.Empty);
	public Waypoint pushbackStop8 = new Waypoint(0,0,0, string.Empty);
	public Waypoint pushbackStop9 = new Waypoint(0,0,0, string.Empty);
	public Waypoint apronTurn1 = new Waypoint(0,0,0, string.Empty);
	public Waypoint apronTurn2 = new Waypoint(0,0,0, string.Empty);
	public Waypoint apronTurn3 = new Waypoint(0,0,0, string.Empty);
	public Waypoint apronTurn4 = new Waypoint(0,0,0, string.Empty);
	public Waypoint holdShortLine = new Waypoint(0,0,0, string.Empty);
	public Waypoint pastHoldShortLine = new Waypoint(0,0,0, string.Empty);
	public Waypoint turnToLineUp = new Waypoint(0,0,0, string.Empty);
	public Waypoint lineUp = new Waypoint(0,0,0, string.Empty);
	public Waypoint accelerate = new Waypoint(0,0,0, string.Empty);
	/// <summary>
	/// Three rotation points along the runway. A DH8 rotates at rotate_s, any type but B747 still
	/// in takeoff rotates at rotate_m, and any aircraft still in takeoff rotates at rotate_l.
	/// </summary>
	public Waypoint rotate_s = new Waypoint(0,0,0, string.Empty);
	public Waypoint rotate_m = new Waypoint(0,0,0, string.Empty);
	public Waypoint rotate_l = new Waypoint(0,0,0, string.Empty);
	public Waypoint turn1 = new Waypoint(0,0,0, string.Empty);
	public Waypoint turn2 = new Waypoint(0,0,0, string.Empty);
	public Waypoint turn3 = new Waypoint(0,0,0, string.Empty);
	public Waypoint turn4 = new Waypoint(0,0,0, string.Empty);
	public Waypoint holdForOther = new Waypoint(0,0,0, string.Empty);
	public Waypoint pastHoldForOther = new Waypoint(0,0,0, string.Empty);
	public Waypoint holdForOther1 = new Waypoint(0,0,0, string.Empty);
	public Waypoint pastHoldForOther1 = new Waypoint(0,0,0, string.Empty);
	public Waypoint holdForOther2 = new Waypoint(0,0,0, string.Empty);
	public Waypoint pastHoldForOther2 = new Waypoint(0,0,0, string.Empty);
	public Waypoint departureTurn = new Waypoint(0,0,0, string.Empty);
	public Waypoint endOfPath = new Waypoint(0,0,0, string.Empty);
	/// <summary>
	/// endOfPath1 and endOfPath2 remove a departing aircraft when reached, and goAroundEndOfPath
	/// removes one in go-around.
	/// </summary>
	public Waypoint endOfPath1 = new Waypoint(0,0,0, string.Empty);
	public Waypoint endOfPath2 = new Waypoint(0,0,0, string.Empty);
	public Waypoint goAroundEndOfPath = new Waypoint(0,0,0, string.Empty);
	
	
	/// <summary>
	/// Empty hook. Setup is done in Go, not here.
	/// </summary>
	protected virtual void Awake () {
	}

    /// <summary>
    /// Wires up references. Nothing in this class calls Go, but it must have run before any Update
    /// with inactive false, because the helpers dereference aircraft, main and radarBlip.
    /// </summary>
    protected virtual void Go()
    {
		main = GameObject.Find("main").GetComponent<Main>();
		aircraft = GetComponent<Aircraft>();
		// Copied only at this moment, so later changes to this component's runwayAlignment do not
		// reach the aircraft's own field.
		aircraft.runwayAlignment = runwayAlignment;
		// The aircraft must have a direct child named radar. If FindChild finds none it returns
		// null, and reading .gameObject then throws.
		radarBlip = aircraft.transform.FindChild("radar").gameObject;

	}

    /// <summary>
    /// Order matters. directActivePoint steers at the current head, activePointHitTest then picks
    /// this frame's detectionDistance and may drop the head, and waypointEventsHitTest uses that
    /// same distance. If the last two were swapped, the events would test with the previous frame's
    /// box.
    /// </summary>
    protected virtual void Update()
    {
		if (inactive)
		{
			return;
		}
		
		directActivePoint();
		activePointHitTest();
		waypointEventsHitTest();

	}
	
	/// <summary>
	/// Computes the bearing from the aircraft to the head waypoint in the x/z plane and assigns it
	/// as headingAssigned. It also copies the waypoint's y to altitudeAssigned. Parked aircraft and
	/// an empty list are skipped entirely.
	/// </summary>
	public void directActivePoint()
	{
		if (waypointList.Count > 0 && aircraft.parked == false)
		{
			float deltaB, deltaA;
			// Atan2(dx, dz) measures the angle from +z toward +x, the same convention this class
			// uses for localEulerAngles.y. A target straight along +x gives π/2, which is 90.01
			// after the 57.3 factor.
			deltaA = waypointList[0].x - gameObject.transform.position.x;
			deltaB = waypointList[0].z - gameObject.transform.position.z;
			float radiansToTarget = Mathf.Atan2(deltaA, deltaB) ;
			float degreesToTarget = radiansToTarget * MATH180DIVPI;
			// Done every frame, so on the next frame it replaces any altitude that directPoint
			// assigned during an event.
			aircraft.altitudeAssigned = waypointList[0].y; // change the aircraft's altitude
			
			
			// If the aircraft is within a certain range of the waypoint, the aircraft should fly and continue to fly in that direction;
			// Otherwise if the aircraft reaches the exact point it is mathematically impossible, therefore it will wander around in circles.
			if (getDistance(waypointList[0]) > aircraft.speed * coneOfAmbiguity)
			{
				// During pushback the reciprocal bearing is assigned. A waypoint at bearing 180
				// gives 360, and one at bearing 90 gives 270.
				if (aircraft.pushback == true)
				{
					aircraft.headingAssigned = fixDegrees(degreesToTarget + 180f);
					// Stored so the inside-cone branch can keep exactly this heading.
					headingHoldInsideCone = aircraft.headingAssigned;
				}
				else
				{
					aircraft.headingAssigned = fixDegrees(degreesToTarget);
					headingHoldInsideCone = aircraft.headingAssigned;
				}
			}
			else
			{
				// Removal is left to activePointHitTest; this branch only keeps the stored
				// heading.
				aircraft.headingAssigned = headingHoldInsideCone;
			}
		}

	}
	
	/// <summary>
	/// Chooses this frame's detectionDistance, then removes the head waypoint once the aircraft is
	/// inside the square box around it. Later assignments override earlier ones: airborne circuit,
	/// final, climbout, go-around and runway-change phases get 100, and other phases get 40. A DH8
	/// departure taxiing before any pushbackStop has expired gets 70. After any of gateAlign1 to
	/// gateAlign7 has expired, the box is 5 whatever the phase.
	/// </summary>
	public void activePointHitTest()
	{
		if (aircraft.flightPhase == FlightPhase.circuit || aircraft.flightPhase == FlightPhase.baseLeg || aircraft.flightPhase == FlightPhase.final || aircraft.flightPhase == FlightPhase.climbout || aircraft.flightPhase == FlightPhase.goAround || aircraft.flightPhase == FlightPhase.runwayChange)
		{
			detectionDistance = 100f;
		}
		else
		{
			detectionDistance = 40f;
			
			if (aircraft.aircraftType == AircraftType.DH8 && aircraft.pushback == false  && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
			{
				// Example: a DH8 departure in taxiOut with every pushbackStop still armed gets 70.
				// Once one pushbackStop has fired, it falls back to 40.
				if ((pushbackStop1.expired == false && pushbackStop2.expired == false && pushbackStop3.expired == false && 
				pushbackStop4.expired == false && pushbackStop5.expired == false && pushbackStop6.expired == false &&
				pushbackStop7.expired == false && pushbackStop8.expired == false && pushbackStop9.expired == false) && 
				(aircraft.flightPhase == FlightPhase.taxiOut || aircraft.flightPhase == FlightPhase.taxiShort))
				{
					detectionDistance = 70f;
				}
				else
				{
					detectionDistance = 40f;
				}
			}
		}
			
		// Tested after the phase rules, so it overrides them. As long as one of these flags stays
		// set, the box stays at 5 for this aircraft.
		if (gateAlign1.expired == true || gateAlign2.expired == true || gateAlign3.expired == true || gateAlign4.expired == true ||
		gateAlign5.expired == true || gateAlign6.expired == true || gateAlign7.expired == true)
		{
			detectionDistance = 5f;
		}
		
		//test active waypoint
        if (waypointList.Count > 0)
        {
			// The test is a square, not a circle, and ignores altitude. With detectionDistance 40,
			// an offset of 30 on x and 30 on z (42.4 apart) counts as reached, while 41 on x alone
			// does not.
			if (Mathf.Abs(gameObject.transform.position.x - waypointList[0].x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - waypointList[0].z) < detectionDistance)
				{
					// Dropping the head makes directActivePoint steer at the next waypoint on the
					// next frame.
					waypointList.RemoveAt(0);
					
					// Reaching any route waypoint while pushing back ends the pushback, the same
					// as reaching a pushbackStop does.
					if (aircraft.pushback == true)
					{
						pushbackComplete();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Tests each named event point in a fixed order and applies its one-time effect. Each block
	/// skips the point if it has already expired. Some blocks also require the aircraft to be on
	/// the ground or in a given phase before the square box check. Each test reads the phase
	/// afresh, so a phase set by an earlier block in this call can enable or block a later one in
	/// the same frame.
	/// </summary>
	public void waypointEventsHitTest()
	{
		// The ld, rd, lb, rb, finalLb and finalRb blocks have no altitude test, so they fire in
		// the air.
		if (ld.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - ld.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - ld.z) < detectionDistance)
				{
					ld.expired = true;
					aircraft.flightPhase = FlightPhase.baseLeg;
					main.refreshPanel(aircraft.gameObject);
				}
			}
		}
		
		if (rd.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - rd.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - rd.z) < detectionDistance)
				{
					rd.expired = true;
					aircraft.flightPhase = FlightPhase.baseLeg;
					main.refreshPanel(aircraft.gameObject);
				}
			}
		}
		
		if (lb.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - lb.x) < detectionDistance)
			{
				// The phase guard sits in the innermost test, so an aircraft in climbout or
				// go-around that passes through leaves the point armed, and it can still fire on a
				// later pass.
				if (Mathf.Abs(gameObject.transform.position.z - lb.z) < detectionDistance && aircraft.flightPhase != FlightPhase.climbout && aircraft.flightPhase != FlightPhase.goAround)
				{
					lb.expired = true;
					aircraft.flightPhase = FlightPhase.baseLeg;
					main.refreshPanel(aircraft.gameObject);
				}
			}
		}
		
		if (rb.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - rb.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - rb.z) < detectionDistance && aircraft.flightPhase != FlightPhase.climbout && aircraft.flightPhase != FlightPhase.goAround)
				{
					rb.expired = true;
					aircraft.flightPhase = FlightPhase.baseLeg;
					main.refreshPanel(aircraft.gameObject);
				}
			}
		}

		if (finalLb.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - finalLb.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - finalLb.z) < detectionDistance && aircraft.flightPhase != FlightPhase.climbout && aircraft.flightPhase != FlightPhase.goAround)
				{
					// Both finalLb and finalRb move the aircraft straight from the circuit into
					// final phase.
					aircraft.flightPhase = FlightPhase.final;
					main.refreshPanel(aircraft.gameObject);
					finalLb.expired = true;
				}
			}
		}
		
		if (finalRb.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - finalRb.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - finalRb.z) < detectionDistance && aircraft.flightPhase != FlightPhase.climbout && aircraft.flightPhase != FlightPhase.goAround)
				{
					aircraft.flightPhase = FlightPhase.final;
					main.refreshPanel(aircraft.gameObject);
					finalRb.expired = true;
				}
			}
		}

		if (final.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - final.x) < detectionDistance)
			{
				// Unlike the circuit points, final is also blocked by runwayChange and does not
				// refresh the panel.
				if (Mathf.Abs(gameObject.transform.position.z - final.z) < detectionDistance && aircraft.flightPhase != FlightPhase.climbout && aircraft.flightPhase != FlightPhase.goAround && aircraft.flightPhase != FlightPhase.runwayChange)
				{
					final.expired = true;
					aircraft.flightPhase = FlightPhase.final;
				}
			}
		}
		
		if (final2.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - final2.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - final2.z) < detectionDistance && aircraft.flightPhase != FlightPhase.climbout && aircraft.flightPhase != FlightPhase.goAround && aircraft.flightPhase != FlightPhase.runwayChange)
				{
					final2.expired = true;
					aircraft.flightPhase = FlightPhase.final;
					// The yaw is snapped straight at final3 rather than turned gradually. heading
					// and headingAssigned are set to match so the steering does not pull it back.
					// directPoint here also sets altitudeAssigned to final3's y.
					aircraft.transform.localEulerAngles = new Vector3(aircraft.transform.localEulerAngles.x,directPoint(final3),aircraft.transform.localEulerAngles.z); // line up with runway
					aircraft.heading = aircraft.headingAssigned = aircraft.transform.localEulerAngles.y;
				}
			}
		}
		
		if (final3.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - final3.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - final3.z) < detectionDistance && aircraft.flightPhase != FlightPhase.climbout && aircraft.flightPhase != FlightPhase.goAround && aircraft.flightPhase != FlightPhase.runwayChange)
				{
					print("final3");
					final3.expired = true;
					// Same snap as at final2, now toward threshold. The phase is left unchanged.
					aircraft.transform.localEulerAngles = new Vector3(aircraft.transform.localEulerAngles.x,directPoint(threshold),aircraft.transform.localEulerAngles.z); // line up with runway
					aircraft.heading = aircraft.headingAssigned = aircraft.transform.localEulerAngles.y;

				}
			}
		}
		
		// exact center on runway at threshold
		if (threshold.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - threshold.x) < detectionDistance)
			{
				// Only an aircraft already in final phase is judged here. An aircraft in any other
				// phase leaves threshold armed.
				if (Mathf.Abs(gameObject.transform.position.z - threshold.z) < detectionDistance && aircraft.flightPhase == FlightPhase.final)
				{
					threshold.expired = true;
					
					print("thld alt max 40 allowed: " + aircraft.transform.position.y);
					
					// There are three outcomes by the aircraft's y at capture. At or below 40 the
					// landing proceeds, and above 40 up to 200 a go-around is ordered. Above 200
					// nothing happens, but the point has already expired, so it is not checked
					// again. Example: y 35 flares, y 120 goes around, y 250 does neither.
					if (aircraft.transform.position.y <= 40f)
					{
						aircraft.flightPhase = FlightPhase.flare;
						main.refreshPanel(aircraft.gameObject);
						
						// clear your radar blip's trail
						radarBlip.SetActive(false);

						// Both values are recorded at the moment of crossing. getDistance ignores
						// altitude, so the stored value is the ground-plane gap from here to exit.
						aircraft.thresholdCrossingSpeed = aircraft.speed;
						aircraft.distanceToExitAtDelayDecelerationPoint = getDistance(exit);
					}
					else if (aircraft.transform.position.y <= 200f) // goes around if the overhead point is too high
					{
						print("too high at thld: " + aircraft.transform.position.y + " path " + path + " " + aircraft.arrayPos);
						aircraft.assignedGoAround();
					}
				}
			}
		}
	
		if (delayDeceleration.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - delayDeceleration.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - delayDeceleration.z) < detectionDistance)
				{
					delayDeceleration.expired = true;
					// Counted as a landing as soon as the point is reached, whatever the phase.
					aircraft.airportScript.adjustLandings(1);
					
					print("delayDeceleration");
					
					if (aircraft.flightPhase == FlightPhase.flare || aircraft.flightPhase == FlightPhase.landingRoll)
					{
						// Snaps both headings to runwayAlignment, which is 360 by default.
						aircraft.heading = aircraft.headingAssigned = runwayAlignment;
						// Shrinks the box to a fifth, for example 40 to 8 in flare. This affects
						// only the checks that follow in this call, because activePointHitTest
						// reassigns detectionDistance at the start of the next Update.
						detectionDistance *= .2f;
					}
				}
			}
		}
		
		if (decelerateForExit.expired == false)
		{
			// Exact float equality with elevation. Ground blocks fire only when the aircraft's y
			// equals aircraft.elevation exactly, so an aircraft a fraction above it is not
			// detected.
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - decelerateForExit.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - decelerateForExit.z) < detectionDistance)
					{
						decelerateForExit.expired = true;
					}
				}
			}
		}
		
		if (exit.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - exit.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - exit.z) < detectionDistance)
					{
						exit.expired = true;
						
						print("exit");

						// Only a landing roll turns into taxi-in. Reaching exit in another phase
						// just disarms the point.
						if (aircraft.flightPhase == FlightPhase.landingRoll)
						{
							aircraft.flightPhase = FlightPhase.taxiIn;
							main.refreshPanel(aircraft.gameObject);
							// Current and assigned speed both jump to taxiSpeed, so the slowdown
							// happens at once rather than gradually.
							aircraft.speed = aircraft.speedAssigned = aircraft.taxiSpeed;
							aircraft.speedAdjustment = SpeedAdjustment.normal;
							
							// These five types get 8 for assigned, taxi and turn speed, overriding
							// the taxiSpeed just applied.
							if (aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F || aircraft.aircraftType == AircraftType.DHC2F ||
							aircraft.aircraftType == AircraftType.DHC3F || aircraft.aircraftType == AircraftType.DHC6F)
							{
								aircraft.speedAssigned = 8f;
								aircraft.taxiSpeed = 8f;
								aircraft.turnSpeed = 8f;
							}
						}
					}
				}
			}
		}
		
		if (makeAircraftATaxiShort.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - makeAircraftATaxiShort.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - makeAircraftATaxiShort.z) < detectionDistance)
					{
						makeAircraftATaxiShort.expired = true;
						// taxiShort arms the pastHoldForOther points. For a DH8 departure still
						// short of every pushbackStop, it also selects the 70 box.
						aircraft.flightPhase = FlightPhase.taxiShort;
						main.refreshPanel(aircraft.gameObject);


					}
				}
			}
		}
		
		if (parkingQueue.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - parkingQueue.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - parkingQueue.z) < detectionDistance)
					{
						parkingQueue.expired = true;
						// Gate choice is handed to the aircraft once it reaches this point on the
						// ground.
						aircraft.assignAvailableGate();
					}
				}
			}
		}

		// The gateBank, apronTurn, turnToLineUp, turn1, turn2 and departureTurn blocks only set
		// their own flag.
		if (gateBank1.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateBank1.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateBank1.z) < detectionDistance)
					{
						gateBank1.expired = true;
					}
				}
			}
		}
		
		if (gateBank2.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateBank2.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateBank2.z) < detectionDistance)
					{
						gateBank2.expired = true;
					}
				}
			}
		}
		
		if (gateBank3.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateBank3.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateBank3.z) < detectionDistance)
					{
						gateBank3.expired = true;
					}
				}
			}
		}
		
		if (gateAlign1.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateAlign1.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateAlign1.z) < detectionDistance)
					{
						// Expiring any of gateAlign1 to gateAlign7 also makes activePointHitTest
						// use the 5 box from the next frame on.
						gateAlign1.expired = true;
						
						// Only the aircraft assigned to this gate number slows to 10, or to 8 for
						// the five listed types. Other aircraft pass with only the flag set.
						if (aircraft.gate == 1)
						{
							aircraft.speedAssigned = 10f;
							if (aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F || aircraft.aircraftType == AircraftType.DHC2F ||
							aircraft.aircraftType == AircraftType.DHC3F || aircraft.aircraftType == AircraftType.DHC6F)
							{
								aircraft.speedAssigned = 8f;
							}
						}
					}
				}
			}
		}
		
		if (gateAlign2.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateAlign2.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateAlign2.z) < detectionDistance)
					{
						gateAlign2.expired = true;
						
						if (aircraft.gate == 2)
						{
							aircraft.speedAssigned = 10f;
							if (aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F || aircraft.aircraftType == AircraftType.DHC2F ||
							aircraft.aircraftType == AircraftType.DHC3F || aircraft.aircraftType == AircraftType.DHC6F)
							{
								aircraft.speedAssigned = 8f;
							}
						}
						
						// Triples decelerationRate for any aircraft reaching gateAlign2, not only
						// one bound for gate 2. The point then expires, so this happens once; for
						// example, 2 becomes 6.
						aircraft.decelerationRate *= 3;
					}
				}
			}
		}
		
		if (gateAlign3.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateAlign3.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateAlign3.z) < detectionDistance)
					{
						gateAlign3.expired = true;
						
						if (aircraft.gate == 3)
						{
							aircraft.speedAssigned = 10f;
							if (aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F || aircraft.aircraftType == AircraftType.DHC2F ||
							aircraft.aircraftType == AircraftType.DHC3F || aircraft.aircraftType == AircraftType.DHC6F)
							{
								aircraft.speedAssigned = 8f;
							}
						}
					}
				}
			}
		}
		
		if (gateAlign4.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateAlign4.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateAlign4.z) < detectionDistance)
					{
						gateAlign4.expired = true;
						
						if (aircraft.gate == 4)
						{
							aircraft.speedAssigned = 10f;
							if (aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F || aircraft.aircraftType == AircraftType.DHC2F ||
							aircraft.aircraftType == AircraftType.DHC3F || aircraft.aircraftType == AircraftType.DHC6F)
							{
								aircraft.speedAssigned = 8f;
							}
						}
					}
				}
			}
		}
		
		if (gateAlign5.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateAlign5.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateAlign5.z) < detectionDistance)
					{
						gateAlign5.expired = true;
						
						if (aircraft.gate == 5)
						{
							aircraft.speedAssigned = 10f;
							if (aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F || aircraft.aircraftType == AircraftType.DHC2F ||
							aircraft.aircraftType == AircraftType.DHC3F || aircraft.aircraftType == AircraftType.DHC6F)
							{
								aircraft.speedAssigned = 8f;
							}
						}
					}
				}
			}
		}
		
		if (gateAlign6.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateAlign6.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateAlign6.z) < detectionDistance)
					{
						gateAlign6.expired = true;
						
						if (aircraft.gate == 6)
						{
							aircraft.speedAssigned = 10f;
							if (aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F || aircraft.aircraftType == AircraftType.DHC2F ||
							aircraft.aircraftType == AircraftType.DHC3F || aircraft.aircraftType == AircraftType.DHC6F)
							{
								aircraft.speedAssigned = 8f;
							}
						}
					}
				}
			}
		}
		
		if (gateAlign7.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateAlign7.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateAlign7.z) < detectionDistance)
					{
						gateAlign7.expired = true;
						
						if (aircraft.gate == 7)
						{
							aircraft.speedAssigned = 10f;
							if (aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F || aircraft.aircraftType == AircraftType.DHC2F ||
							aircraft.aircraftType == AircraftType.DHC3F || aircraft.aircraftType == AircraftType.DHC6F)
							{
								aircraft.speedAssigned = 8f;
							}
						}
					}
				}
			}
		}
		
		if (gateAlign8.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateAlign8.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateAlign8.z) < detectionDistance)
					{
						gateAlign8.expired = true;
						
						if (aircraft.gate == 8)
						{
							aircraft.speedAssigned = 10f;
							if (aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F || aircraft.aircraftType == AircraftType.DHC2F ||
							aircraft.aircraftType == AircraftType.DHC3F || aircraft.aircraftType == AircraftType.DHC6F)
							{
								aircraft.speedAssigned = 8f;
							}
						}
					}
				}
			}
		}
		
		if (gateAlign9.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateAlign9.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateAlign9.z) < detectionDistance)
					{
						gateAlign9.expired = true;
						
						if (aircraft.gate == 9)
						{
							aircraft.speedAssigned = 10f;
							if (aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F || aircraft.aircraftType == AircraftType.DHC2F ||
							aircraft.aircraftType == AircraftType.DHC3F || aircraft.aircraftType == AircraftType.DHC6F)
							{
								aircraft.speedAssigned = 8f;
							}
						}
					}
				}
			}
		}
		
		if (gateStop1.expired == false)
		{
			// gateStop uses a looser altitude test than the other ground blocks: anything up to 10
			// above elevation counts.
			if (gameObject.transform.position.y <= aircraft.elevation + 10f)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateStop1.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateStop1.z) < detectionDistance)
					{
						gateStop1.expired = true;
						aircraft.speedAssigned= 0f;
						// Zeroing speedAssigned comes first, so the aircraft is already told to
						// stop when the arrival is reported.
						aircraft.arrivedAtGate();
					}
				}
			}
		}
		
		if (gateStop2.expired == false)
		{
			if (gameObject.transform.position.y <= aircraft.elevation + 10f)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateStop2.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateStop2.z) < detectionDistance)
					{
						gateStop2.expired = true;
						aircraft.speedAssigned= 0f;
						aircraft.arrivedAtGate();
					}
				}
			}
		}
		
		if (gateStop3.expired == false)
		{
			if (gameObject.transform.position.y <= aircraft.elevation + 10f)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateStop3.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateStop3.z) < detectionDistance)
					{
						gateStop3.expired = true;
						aircraft.speedAssigned= 0f;
						aircraft.arrivedAtGate();
					}
				}
			}
		}
		
		if (gateStop4.expired == false)
		{
			if (gameObject.transform.position.y <= aircraft.elevation + 10f)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateStop4.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateStop4.z) < detectionDistance)
					{
						gateStop4.expired = true;
						aircraft.speedAssigned= 0f;
						aircraft.arrivedAtGate();
					}
				}
			}
		}
		
		if (gateStop5.expired == false)
		{
			if (gameObject.transform.position.y <= aircraft.elevation + 10f)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateStop5.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateStop5.z) < detectionDistance)
					{
						gateStop5.expired = true;
						aircraft.speedAssigned= 0f;
						aircraft.arrivedAtGate();
					}
				}
			}
		}
		
		if (gateStop6.expired == false)
		{
			if (gameObject.transform.position.y <= aircraft.elevation + 10f)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateStop6.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateStop6.z) < detectionDistance)
					{
						gateStop6.expired = true;
						aircraft.speedAssigned= 0f;
						aircraft.arrivedAtGate();
					}
				}
			}
		}
		
		if (gateStop7.expired == false)
		{
			if (gameObject.transform.position.y <= aircraft.elevation + 10f)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateStop7.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateStop7.z) < detectionDistance)
					{
						gateStop7.expired = true;
						aircraft.speedAssigned= 0f;
						aircraft.arrivedAtGate();
					}
				}
			}
		}
		
		if (gateStop8.expired == false)
		{
			if (gameObject.transform.position.y <= aircraft.elevation + 10f)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateStop8.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateStop8.z) < detectionDistance)
					{
						gateStop8.expired = true;
						aircraft.speedAssigned= 0f;
						aircraft.arrivedAtGate();
					}
				}
			}
		}
		
		if (gateStop9.expired == false)
		{
			if (gameObject.transform.position.y <= aircraft.elevation + 10f)
			{
				if (Mathf.Abs(gameObject.transform.position.x - gateStop9.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - gateStop9.z) < detectionDistance)
					{
						gateStop9.expired = true;
						aircraft.speedAssigned= 0f;
						aircraft.arrivedAtGate();
					}
				}
			}
		}
		
		// Only departures are tested here, and there is no altitude condition.
		if (pushbackStop1.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - pushbackStop1.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - pushbackStop1.z) < detectionDistance)
				{
					pushbackStop1.expired = true;
					
					// A DH8 or DH8C at its own gate has its current speed set straight to 5, not
					// eased there through speedAssigned.
					if (aircraft.gate == 1)
					{
						if (aircraft.aircraftType == AircraftType.DH8 || aircraft.aircraftType == AircraftType.DH8C)
						{
							aircraft.speed = 5f;
						}
					}
					
					// pushbackComplete clears aircraft.pushback, so the later pushbackStop blocks
					// in this call do not repeat it.
					if (aircraft.pushback == true)
					{
						pushbackComplete();
					}

				}
			}
		}
		
		if (pushbackStop2.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - pushbackStop2.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - pushbackStop2.z) < detectionDistance)
				{
					pushbackStop2.expired = true;
					
					if (aircraft.gate == 2)
					{
						if (aircraft.aircraftType == AircraftType.DH8 || aircraft.aircraftType == AircraftType.DH8C)
						{
							aircraft.speed = 5f;
						}
					}
					
					if (aircraft.pushback == true)
					{
						pushbackComplete();
					}

				}
			}
		}
		
		if (pushbackStop3.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - pushbackStop3.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - pushbackStop3.z) < detectionDistance)
				{
					pushbackStop3.expired = true;
					
					if (aircraft.gate == 3)
					{
						if (aircraft.aircraftType == AircraftType.DH8 || aircraft.aircraftType == AircraftType.DH8C)
						{
							aircraft.speed = 5f;
						}
					}
					
					if (aircraft.pushback == true)
					{
						pushbackComplete();
					}
				}
			}
		}
		
		if (pushbackStop4.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - pushbackStop4.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - pushbackStop4.z) < detectionDistance)
				{
					pushbackStop4.expired = true;
					
					if (aircraft.gate == 4)
					{
						if (aircraft.aircraftType == AircraftType.DH8 || aircraft.aircraftType == AircraftType.DH8C)
						{
							aircraft.speed = 5f;
						}
					}
					
					if (aircraft.pushback == true)
					{
						pushbackComplete();
					}
				}
			}
		}
		
		if (pushbackStop5.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - pushbackStop5.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - pushbackStop5.z) < detectionDistance)
				{
					pushbackStop5.expired = true;
					
					if (aircraft.gate == 5)
					{
						if (aircraft.aircraftType == AircraftType.DH8 || aircraft.aircraftType == AircraftType.DH8C)
						{
							aircraft.speed = 5f;
						}
					}
					
					if (aircraft.pushback == true)
					{
						pushbackComplete();
					}
				}
			}
		}
		
		if (pushbackStop6.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - pushbackStop6.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - pushbackStop6.z) < detectionDistance)
				{
					pushbackStop6.expired = true;
					
					if (aircraft.gate == 6)
					{
						if (aircraft.aircraftType == AircraftType.DH8 || aircraft.aircraftType == AircraftType.DH8C)
						{
							aircraft.speed = 5f;
						}
					}
					
					if (aircraft.pushback == true)
					{
						pushbackComplete();
					}
				}
			}
		}
		
		if (pushbackStop7.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - pushbackStop7.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - pushbackStop7.z) < detectionDistance)
				{
					pushbackStop7.expired = true;
					
					if (aircraft.gate == 7)
					{
						if (aircraft.aircraftType == AircraftType.DH8 || aircraft.aircraftType == AircraftType.DH8C)
						{
							aircraft.speed = 5f;
						}
					}
					
					if (aircraft.pushback == true)
					{
						pushbackComplete();
					}
				}
			}
		}
		
		if (pushbackStop8.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - pushbackStop8.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - pushbackStop8.z) < detectionDistance)
				{
					pushbackStop8.expired = true;
					
					if (aircraft.gate == 8)
					{
						if (aircraft.aircraftType == AircraftType.DH8 || aircraft.aircraftType == AircraftType.DH8C)
						{
							aircraft.speed = 5f;
						}
					}
					
					if (aircraft.pushback == true)
					{
						pushbackComplete();
					}
				}
			}
		}
		
		if (pushbackStop9.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - pushbackStop9.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - pushbackStop9.z) < detectionDistance)
				{
					pushbackStop9.expired = true;
					
					if (aircraft.gate == 9)
					{
						if (aircraft.aircraftType == AircraftType.DH8 || aircraft.aircraftType == AircraftType.DH8C)
						{
							aircraft.speed = 5f;
						}
					}
					
					if (aircraft.pushback == true)
					{
						pushbackComplete();
					}
				}
			}
		}
		
		if (apronTurn1.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - apronTurn1.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - apronTurn1.z) < detectionDistance)
					{
						apronTurn1.expired = true;
					}
				}
			}
		}
		
		if (apronTurn2.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - apronTurn2.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - apronTurn2.z) < detectionDistance)
					{
						apronTurn2.expired = true;
					}
				}
			}
		}

		if (holdShortLine.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - holdShortLine.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - holdShortLine.z) < detectionDistance)
					{
						holdShortLine.expired = true;
						
						// A holdShort instruction stops the aircraft dead by zeroing current and
						// assigned speed. Any other instruction rolls past with only the flag set.
						if (aircraft.instruction == Instruction.holdShort) // if instruction is taxi, skip this part
						{
							aircraft.speed = aircraft.speedAssigned= 0f;
						}
					}
				}
			}
		}
		
		if (pastHoldShortLine.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - pastHoldShortLine.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - pastHoldShortLine.z) < detectionDistance)
					{
						pastHoldShortLine.expired = true;
						// Marks the aircraft as past the hold line and refreshes the panel.
						aircraft.flightPhase = FlightPhase.pastHoldLine;
						main.refreshPanel(aircraft.gameObject);
					}
				}
			}
		}

		if (turnToLineUp.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - turnToLineUp.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - turnToLineUp.z) < detectionDistance)
					{
						turnToLineUp.expired = true;
					}
				}
			}
		}
		
		if (lineUp.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - lineUp.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - lineUp.z) < detectionDistance)
					{
						lineUp.expired = true;
						
						// Only a lineUp instruction stops the aircraft here. Other instructions
						// continue with only the flag set.
						if (aircraft.instruction == Instruction.lineUp) // skips for taxi instruction
						{
							aircraft.speed = aircraft.speedAssigned = 0f;
						}
					}
				}
			}
		}
		
		// Starts the takeoff roll. Assigned speed becomes departureSpeed and the phase becomes
		// takeoff. The score and takeoff counters advance, and taxi and turn speed are set to 20
		// for every type. The yaw is snapped toward rotate_s, and directPoint also sets
		// altitudeAssigned to rotate_s's y.
		if (accelerate.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - accelerate.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - accelerate.z) < detectionDistance)
					{
						accelerate.expired = true;
						
						aircraft.speedAssigned = aircraft.departureSpeed;
						aircraft.flightPhase = FlightPhase.takeoff;
						main.refreshPanel(aircraft.gameObject);
						
						// stat tracking
						if (aircraft.aircraftType != AircraftType.C172F && aircraft.aircraftType != AircraftType.CL215F && aircraft.aircraftType != AircraftType.DHC2F &&
						aircraft.aircraftType != AircraftType.DHC3F && aircraft.aircraftType != AircraftType.DHC6F)
						{
							// Tire smoke is skipped for the same five types that get the slower 8
							// speeds at exit and gate.
							aircraft.airportScript.showTireSmoke(transform.position.x, transform.position.z);
						}
						
						aircraft.airportScript.adjustScore(aircraft.aircraftScore);
						aircraft.airportScript.adjustTakeoffs(1);
						
						aircraft.taxiSpeed = 20f;
						aircraft.turnSpeed = 20f;
						
						// Cleared here, whatever its previous value.
						aircraft.immediateTakeoffAssigned = false;
						
						aircraft.transform.localEulerAngles = new Vector3(aircraft.transform.localEulerAngles.x,directPoint(rotate_s),aircraft.transform.localEulerAngles.z); // take off in takeoff direction
						aircraft.heading = aircraft.headingAssigned = aircraft.transform.localEulerAngles.y;
					}
				}
			}
		}
		
		// rotate_s
		if (rotate_s.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - rotate_s.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - rotate_s.z) < detectionDistance)
					{
						rotate_s.expired = true;
						
						// Only a DH8 rotates this early. Other types pass rotate_s still in
						// takeoff and are judged at rotate_m.
						if (aircraft.flightPhase == FlightPhase.takeoff && aircraft.aircraftType == AircraftType.DH8)
						{
							aircraft.flightPhase = FlightPhase.rotate;
							main.refreshPanel(aircraft.gameObject);
							
							// Invoke finds the method by its name after 2 seconds, and the
							// compiler does not check the string. Renaming
							// setFlightPhaseToClimbout without updating it breaks the climbout
							// step. Until the call runs, the phase stays rotate.
							Invoke ("setFlightPhaseToClimbout", 2f);
							// having a nose down pitch on the flight model can limit excessive pitch on climbout
							aircraft.transform.localEulerAngles = new Vector3(359f,aircraft.transform.localEulerAngles.y,aircraft.transform.localEulerAngles.z);
							
							// turn on the radar near the runway after rotate_s
							radarBlip.SetActive(true);
							
							// After rotating here, the yaw is pointed at rotate_m and both
							// headings are set to match.
							aircraft.transform.localEulerAngles = new Vector3(aircraft.transform.localEulerAngles.x,directPoint(rotate_m),aircraft.transform.localEulerAngles.z); // change direction Med
							aircraft.heading = aircraft.headingAssigned = aircraft.transform.localEulerAngles.y;
						}
					}
				}
			}
		}
		
		// rotate_m
		if (rotate_m.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - rotate_m.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - rotate_m.z) < detectionDistance)
					{
						rotate_m.expired = true;
						
						if (aircraft.flightPhase == FlightPhase.takeoff && aircraft.aircraftType != AircraftType.B747) // B747 is force to use long rotate for more road space
						{
							// A DH8 that rotated at rotate_s is already in rotate, so for it this
							// block only disarms the point.
							aircraft.flightPhase = FlightPhase.rotate;
							main.refreshPanel(aircraft.gameObject);
							
							Invoke ("setFlightPhaseToClimbout", 2f);
							// having a nose down pitch on the flight model can limit excessive pitch on climbout
							aircraft.transform.localEulerAngles = new Vector3(359f,aircraft.transform.localEulerAngles.y,aircraft.transform.localEulerAngles.z);
							
							// turn on the radar near the runway after rotate_s
							radarBlip.SetActive(true);
							
							aircraft.transform.localEulerAngles = new Vector3(aircraft.transform.localEulerAngles.x,directPoint(rotate_l),aircraft.transform.localEulerAngles.z); // change direction Med
							aircraft.heading = aircraft.headingAssigned = aircraft.transform.localEulerAngles.y;
						}
					}
				}
			}
		}
		
		if (rotate_l.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - rotate_l.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - rotate_l.z) < detectionDistance)
					{
						rotate_l.expired = true;
						
						// Catches every aircraft still in takeoff, B747 included, and then points
						// the yaw at departureTurn.
						if (aircraft.flightPhase == FlightPhase.takeoff)
						{
							aircraft.flightPhase = FlightPhase.rotate;
							main.refreshPanel(aircraft.gameObject);
							
							Invoke ("setFlightPhaseToClimbout", 2f);
							// having a nose down pitch on the flight model can limit excessive pitch on climbout
							aircraft.transform.localEulerAngles = new Vector3(359f,aircraft.transform.localEulerAngles.y,aircraft.transform.localEulerAngles.z);
							
							// turn on the radar near the runway after rotate_s
							radarBlip.SetActive(true);
							
							aircraft.transform.localEulerAngles = new Vector3(aircraft.transform.localEulerAngles.x,directPoint(departureTurn),aircraft.transform.localEulerAngles.z); // on the far end turn to be parallel to runway
							aircraft.heading = aircraft.headingAssigned = aircraft.transform.localEulerAngles.y;
						}
					}
				}
			}
		}
		
		if (turn1.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - turn1.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - turn1.z) < detectionDistance)
					{
						turn1.expired = true;
					}
				}
			}
		}

		if (turn2.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - turn2.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - turn2.z) < detectionDistance)
					{
						turn2.expired = true;
					}
				}
			}
		}
		
		if (holdForOther.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - holdForOther.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - holdForOther.z) < detectionDistance)
					{
						holdForOther.expired = true;
						
						if (aircraft.instruction == Instruction.holdShort) // if instruction is taxi, skip this part
						{
							aircraft.speed = aircraft.speedAssigned = 0f;
						}
					}
				}
			}
		}
		
		// The taxiShort test is in the outer condition, so this point stays armed while the
		// aircraft is in any other phase.
		if (pastHoldForOther.expired == false && aircraft.flightPhase == FlightPhase.taxiShort)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - pastHoldForOther.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - pastHoldForOther.z) < detectionDistance)
					{
						pastHoldForOther.expired = true;
						
						if (aircraft.arrivalOrDeparture == ArrivalOrDeparture.arrival && aircraft.flightPhase == FlightPhase.taxiShort)
						{
							// Arrivals go back to taxiIn.
							aircraft.flightPhase = FlightPhase.taxiIn;
							main.refreshPanel(aircraft.gameObject);
						}
						
						if (aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure && aircraft.flightPhase == FlightPhase.taxiShort)
						{
							aircraft.flightPhase = FlightPhase.taxiOut;
							// Setting holdShort here makes any still-armed hold point ahead stop
							// the departure.
							aircraft.instruction = Instruction.holdShort;
							main.refreshPanel(aircraft.gameObject);
						}
					}
				}
			}
		}
		
		if (holdForOther1.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - holdForOther1.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - holdForOther1.z) < detectionDistance)
					{
						holdForOther1.expired = true;
						
						if (aircraft.instruction == Instruction.holdShort) // if instruction is taxi, skip this part
						{
							aircraft.speed = aircraft.speedAssigned = 0f;
						}
					}
				}
			}
		}
		
		if (pastHoldForOther1.expired == false && aircraft.flightPhase == FlightPhase.taxiShort)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - pastHoldForOther1.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - pastHoldForOther1.z) < detectionDistance)
					{
						pastHoldForOther1.expired = true;
						
						// Both branches leave the phase as taxiShort, set the instruction to
						// holdShort and refresh the panel.
						if (aircraft.arrivalOrDeparture == ArrivalOrDeparture.arrival && aircraft.flightPhase == FlightPhase.taxiShort)
						{
							aircraft.flightPhase = FlightPhase.taxiShort;
							aircraft.instruction = Instruction.holdShort;
							main.refreshPanel(aircraft.gameObject);
						}
						
						if (aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure && aircraft.flightPhase == FlightPhase.taxiShort)
						{
							aircraft.flightPhase = FlightPhase.taxiShort;
							aircraft.instruction = Instruction.holdShort;
							main.refreshPanel(aircraft.gameObject);
						}
						
						// Runs for every aircraft that reaches this point in taxiShort, whichever
						// branch above applied.
						aircraft.runwayCrossing = aircraft.runwayCrossing2;
					}
				}
			}
		}
		
		if (holdForOther2.expired == false)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - holdForOther2.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - holdForOther2.z) < detectionDistance)
					{
						holdForOther2.expired = true;
						
						if (aircraft.instruction == Instruction.holdShort) // if instruction is taxi, skip this part
						{
							aircraft.speed = aircraft.speedAssigned = 0f;
						}
					}
				}
			}
		}
		
		if (pastHoldForOther2.expired == false && aircraft.flightPhase == FlightPhase.taxiShort)
		{
			if (gameObject.transform.position.y == aircraft.elevation)
			{
				if (Mathf.Abs(gameObject.transform.position.x - pastHoldForOther2.x) < detectionDistance)
				{
					if (Mathf.Abs(gameObject.transform.position.z - pastHoldForOther2.z) < detectionDistance)
					{
						pastHoldForOther2.expired = true;
						
						if (aircraft.arrivalOrDeparture == ArrivalOrDeparture.arrival && aircraft.flightPhase == FlightPhase.taxiShort)
						{
							aircraft.flightPhase = FlightPhase.taxiIn;
							main.refreshPanel(aircraft.gameObject);
						}
						
						if (aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure && aircraft.flightPhase == FlightPhase.taxiShort)
						{
							aircraft.flightPhase = FlightPhase.taxiOut;
							aircraft.instruction = Instruction.holdShort;
							main.refreshPanel(aircraft.gameObject);
						}
					}
				}
			}
		}
		
		// Only departures are tested. Reaching the point just sets its flag.
		if (departureTurn.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - departureTurn.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - departureTurn.z) < detectionDistance)
				{
					departureTurn.expired = true;
				}
			}
		}
		
		if (endOfPath1.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - endOfPath1.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - endOfPath1.z) < detectionDistance)
				{
					endOfPath1.expired = true;
					
					print("endOfPath1");
					
					// For a departure reaching either end point, the aircraft's own removal is
					// called. The remaining blocks of this call still run afterwards.
					aircraft.removeExpiredAircraft();
				}
			}
		}
		
		if (endOfPath2.expired == false && aircraft.arrivalOrDeparture == ArrivalOrDeparture.departure)
		{
			if (Mathf.Abs(gameObject.transform.position.x - endOfPath2.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - endOfPath2.z) < detectionDistance)
				{
					endOfPath2.expired = true;
					
					print("endOfPath2");
					
					aircraft.removeExpiredAircraft();
				}
			}
		}
		
		if (goAroundEndOfPath.expired == false)
		{
			if (Mathf.Abs(gameObject.transform.position.x - goAroundEndOfPath.x) < detectionDistance)
			{
				if (Mathf.Abs(gameObject.transform.position.z - goAroundEndOfPath.z) < detectionDistance)
				{
					// The point expires before the phase check, so an aircraft reaching it in any
					// phase other than goAround disarms it without being removed.
					goAroundEndOfPath.expired = true;
					
					if (aircraft.flightPhase == FlightPhase.goAround)
					{
						print("goAroundEndOfPath");
						
						aircraft.removeExpiredAircraft();
					}
				}
			}
		}
		
  }
  
  	/// <summary>
  	/// Runs 2 seconds after rotation, through Invoke. Once climbout is set, activePointHitTest
  	/// switches to the 100 box, and the circuit and final points' phase guards stop them from
  	/// firing.
  	/// </summary>
  	public void setFlightPhaseToClimbout()
	{
		aircraft.flightPhase = FlightPhase.climbout;
		main.refreshPanel(aircraft.gameObject);
		
		// The aircraft is marked airborne only here, not at rotation.
		aircraft.airborne = true;
		
		aircraft.wakeOff();
	}
	
	/// <summary>
	/// Empty virtual hook, doing nothing unless a derived class overrides it.
	/// </summary>
	public virtual void addGateWaypoints()
	{
	}
	
	/// <summary>
	/// Empty virtual hook, doing nothing unless a derived class overrides it.
	/// </summary>
	public virtual void checkForCone()
	{
	}
	
	/// <summary>
	/// Ends pushback. Taxi speed is assigned, pushback is cleared and the gate is released before
	/// the jeep lookup, so these changes stay in place even if the lookup throws.
	/// </summary>
	public void pushbackComplete()
	{
		aircraft.speedAssigned = aircraft.taxiSpeed;
		aircraft.pushback = false;
		
		aircraft.makeGateAvailable();
		
		try
		{
			// jeepList is indexed gate minus 1, so gate 3 uses index 2. A gate of 0 or one past
			// the list's end would fall outside it.
			aircraft.jeepMotion = aircraft.airportScript.jeepList[aircraft.gate-1].transform.GetComponent<JeepMotion>();
			aircraft.jeepMotion.sendVehicleAway();
		}
		catch (System.Exception e)
		{
			// Any exception from the lookup or sendVehicleAway is printed here and does not reach
			// Update.
			print(e.ToString());
		}
	
	}
	
	/// <summary>
	/// Empty virtual hook, doing nothing unless a derived class overrides it.
	/// </summary>
	public virtual void setFlightPhase()
	{
	}
	
	/// <summary>
	/// Picks the side whose ld or rd point is nearer in the x/z plane and appends that side's three
	/// circuit points. On a tie the rd side wins. The points go after any waypoints already queued,
	/// so they are flown only after those.
	/// </summary>
	public void addNearestCircuitPointsToList()
	{
		if (getDistance(ld) < getDistance(rd))
		{
			waypointList.Add(ld);
			waypointList.Add(lb);
			waypointList.Add(finalLb);
		}
		else
		{
			waypointList.Add(rd);
			waypointList.Add(rb);
			waypointList.Add(finalRb);
		}
	}
	
	/// <summary>
	/// Horizontal distance only; y is ignored. Example: dx 30 and dz 40 give 50.
	/// </summary>
	public float getDistance(Waypoint waypoint)
	{
		float deltaA = waypoint.x - gameObject.transform.position.x;
		float deltaB = waypoint.z - gameObject.transform.position.z;
		float hypothenuse = Mathf.Sqrt(deltaA * deltaA + deltaB * deltaB);
		return hypothenuse;
	}
	
	/// <summary>
	/// The same ground-plane distance as getDistance, fixed to the accelerate point.
	/// </summary>
	public float measureDistanceOnDeparture()
	{
		float deltaA = accelerate.x - gameObject.transform.position.x;
		float deltaB = accelerate.z - gameObject.transform.position.z;
		float hypothenuse = Mathf.Sqrt(deltaA * deltaA + deltaB * deltaB);
		return hypothenuse;
	}
	
	/// <summary>
	/// Returns the bearing to a waypoint in the same form directActivePoint uses. As a side effect
	/// it sets altitudeAssigned to that waypoint's y, so every yaw snap made with it also changes
	/// the target altitude.
	/// </summary>
	public float directPoint(Waypoint waypoint)
	{
		// turn to waypoint
		float deltaB, deltaA;
		deltaA = waypoint.x - gameObject.transform.position.x;
		deltaB = waypoint.z - gameObject.transform.position.z;
		float radiansToTarget = Mathf.Atan2(deltaA, deltaB) ;
		float degreesToTarget = radiansToTarget * MATH180DIVPI;
		
		aircraft.altitudeAssigned = waypoint.y; // change the aircraft's altitude
		
		return fixDegrees(degreesToTarget);
	}
	
	/// <summary>
	/// Wraps the angle by 360 once. Values above 360 drop by 360, values below 1 rise by 360, and
	/// the rest pass unchanged. Inputs here come from Atan2 times 57.3, sometimes plus 180, so they
	/// lie within about −180 to 360. Example: −90 gives 270, 0 gives 360 and 0.5 gives 360.5.
	/// </summary>
	public float fixDegrees(float oldHeadingAssigned)
	{
		float pos = oldHeadingAssigned;
		
		// fix degrees if Bad
		if (pos > 360f)
		{
			pos -= 360f;
		}
		else if (pos < 1f)
		{
			pos += 360f;
		}
	
		return pos;
	}
}
