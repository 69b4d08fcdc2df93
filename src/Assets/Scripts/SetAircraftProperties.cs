/*
 * Sets up a spawned Aircraft from global game state. One method copies fixed flight and ground
 * parameters by aircraft type. Two attach a route component chosen from GameManager.airport and
 * GameManager.trafficPattern: arrivals start at a random spawn marker, and departures are picked
 * by apron and departureRunway. Two more fill the runway labels on the aircraft's buttons A to C.
 * Every method works only by writing fields on the Aircraft passed in and, for paths, adding a
 * component to its GameObject; the class keeps no state. A combination that no switch covers
 * leaves the fields as they were, or leaves aircraftPath null in the two path methods.
 */
using UnityEngine;


/// <summary>
/// Holds only static methods. Deriving from MonoBehaviour is what lets the Vancouver branch further
/// down call print with no instance.
/// </summary>
public class SetAircraftProperties : MonoBehaviour
{
	/// <summary>
	/// Writes the motion, spacing and geometry fields of ac from a hard-coded table keyed by
	/// ac.aircraftType; a type with no case leaves every field untouched. In each case minSpeed
	/// &lt; speed &lt; maxSpeed, decelerationRate starts at normalDecelerationRate,
	/// minDecelerationRate &lt;= normal &lt;= maxDecelerationRate, and bumpConflictDistance is
	/// larger than conflictDistance. Keep these orderings when adding a type.
	/// </summary>
	public static void setAircraftProperties(Aircraft ac)
	{
		switch (ac.aircraftType) 
		{

		case AircraftType.A320:
			// speed, speedAssigned, arrivalSpeed and normalSpeed start equal, so the aircraft
			// spawns already at its assigned and normal speed.
			ac.speed = 160.0f;
			ac.speedAssigned = 160.0f;
			ac.arrivalSpeed = 160.0f;
			ac.normalSpeed = 160.0f;
			ac.maxSpeed = 200.0f;
			ac.minSpeed = 120.0f;
			// Taxi speed is kept apart from the airborne speeds: it is 20 for the airliner types
			// and the two DH8 variants, and 8 for the five small types further down.
			ac.climbSpeed = 30.0f;
			ac.taxiSpeed = 20.0f;
			// departureSpeed is above normalSpeed for every type (175 against 160 here).
			ac.departureSpeed = 175.0f;
			ac.accelerationRate = 6.0f;
			// This gives a deceleration band of 5 to 14, with 7 as the starting value that
			// decelerationRate copies below.
			ac.normalDecelerationRate = 7.0f;
			ac.maxDecelerationRate = 14.0f;
			ac.minDecelerationRate = 5.0f;
			ac.decelerationRate = 7.0f;
			// For this type the bump distance is 20 beyond the conflict distance (35 and 55); the
			// gap differs from type to type.
			ac.conflictDistance = 35.0f;
			ac.bumpConflictDistance = 55.0f;
			// The offset lies on local Z and is scaled by the aircraft's localScale.z at the
			// moment of this call, so the scale must already be set. For example, a scale of 0.5
			// gives 14.48 × 0.5 = 7.24. Rescaling the aircraft later does not update this value.
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 14.48f * ac.transform.localScale.z);
			ac.gateAngle = 0.0f;
			ac.typeOfPlane = "A320";
			break;


		case AircraftType.B747:
			ac.speed = 160.0f;
			ac.speedAssigned = 160.0f;
			ac.arrivalSpeed = 160.0f;
			ac.normalSpeed = 160.0f;
			ac.maxSpeed = 200.0f;
			ac.minSpeed = 120.0f;
			ac.climbSpeed = 30.0f;
			ac.taxiSpeed = 20.0f;
			ac.departureSpeed = 185.0f;
			ac.accelerationRate = 6.0f;
			ac.normalDecelerationRate = 7.0f;
			ac.maxDecelerationRate = 14.0f;
			ac.minDecelerationRate = 5.0f;
			ac.decelerationRate = 7.0f;
			ac.conflictDistance = 45.0f;
			ac.bumpConflictDistance = 65.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 26.1f * ac.transform.localScale.z);
			ac.gateAngle = 4.0f;
			ac.typeOfPlane = "B747";
			break;


		case AircraftType.A380:
			ac.speed = 160.0f;
			ac.speedAssigned = 160.0f;
			ac.arrivalSpeed = 160.0f;
			ac.normalSpeed = 160.0f;
			ac.maxSpeed = 200.0f;
			ac.minSpeed = 120.0f;
			ac.climbSpeed = 30.0f;
			ac.taxiSpeed = 20.0f;
			ac.departureSpeed = 175.0f;
			ac.accelerationRate = 6.0f;
			ac.normalDecelerationRate = 7.0f;
			ac.maxDecelerationRate = 14.0f;
			ac.minDecelerationRate = 5.0f;
			ac.decelerationRate = 7.0f;
			ac.conflictDistance = 45.0f;
			ac.bumpConflictDistance = 75.0f;
			// The A380 has the largest nose-wheel factor (30) and the largest bump distance (75)
			// of all the types here.
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 30.0f * ac.transform.localScale.z);
			ac.gateAngle = 5.0f;
			ac.typeOfPlane = "A380";
			break;


		case AircraftType.B757:
			ac.speed = 160.0f;
			ac.speedAssigned = 160.0f;
			ac.arrivalSpeed = 160.0f;
			ac.normalSpeed = 160.0f;
			ac.maxSpeed = 200.0f;
			ac.minSpeed = 120.0f;
			ac.climbSpeed = 30.0f;
			ac.taxiSpeed = 20.0f;
			ac.departureSpeed = 185.0f;
			ac.accelerationRate = 6.0f;
			ac.normalDecelerationRate = 7.0f;
			ac.maxDecelerationRate = 14.0f;
			ac.minDecelerationRate = 5.0f;
			ac.decelerationRate = 7.0f;
			ac.conflictDistance = 45.0f;
			ac.bumpConflictDistance = 65.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 24.34f * ac.transform.localScale.z);
			ac.gateAngle = 0.0f;
			ac.typeOfPlane = "B757";
			break;


		case AircraftType.B767:
			ac.speed = 160.0f;
			ac.speedAssigned = 160.0f;
			ac.arrivalSpeed = 160.0f;
			ac.normalSpeed = 160.0f;
			ac.maxSpeed = 200.0f;
			ac.minSpeed = 120.0f;
			ac.climbSpeed = 30.0f;
			ac.taxiSpeed = 20.0f;
			ac.departureSpeed = 180.0f;
			ac.accelerationRate = 6.0f;
			ac.normalDecelerationRate = 7.0f;
			ac.maxDecelerationRate = 14.0f;
			ac.minDecelerationRate = 5.0f;
			ac.decelerationRate = 7.0f;
			ac.conflictDistance = 45.0f;
			ac.bumpConflictDistance = 65.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 16.0f * ac.transform.localScale.z);
			ac.gateAngle = 2.0f;
			ac.typeOfPlane = "B767";
			break;


		case AircraftType.B787:
			ac.speed = 160.0f;
			ac.speedAssigned = 160.0f;
			ac.arrivalSpeed = 160.0f;
			ac.normalSpeed = 160.0f;
			ac.maxSpeed = 200.0f;
			ac.minSpeed = 120.0f;
			ac.climbSpeed = 30.0f;
			ac.taxiSpeed = 20.0f;
			ac.departureSpeed = 170.0f;
			ac.accelerationRate = 6.0f;
			ac.normalDecelerationRate = 7.0f;
			ac.maxDecelerationRate = 14.0f;
			ac.minDecelerationRate = 5.0f;
			ac.decelerationRate = 7.0f;
			ac.conflictDistance = 45.0f;
			ac.bumpConflictDistance = 70.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 22.0f * ac.transform.localScale.z);
			ac.gateAngle = 2.0f;
			ac.typeOfPlane = "B787";
			break;


		case AircraftType.Concorde:
			// Concorde has the fastest profile: each airborne speed is 40 above the airliners'
			// 160, acceleration is 9, and departureSpeed equals maxSpeed at 240.
			ac.speed = 200.0f;
			ac.speedAssigned = 200.0f;
			ac.arrivalSpeed = 200.0f;
			ac.normalSpeed = 200.0f;
			ac.maxSpeed = 240.0f;
			ac.minSpeed = 160.0f;
			ac.climbSpeed = 50.0f;
			ac.taxiSpeed = 20.0f;
			ac.departureSpeed = 240.0f;
			ac.accelerationRate = 9.0f;
			ac.normalDecelerationRate = 8.0f;
			ac.maxDecelerationRate = 16.0f;
			ac.minDecelerationRate = 6.0f;
			ac.decelerationRate = 8.0f;
			ac.conflictDistance = 30.0f;
			ac.bumpConflictDistance = 55.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 20.5f * ac.transform.localScale.z);
			ac.gateAngle = -5.0f;
			ac.typeOfPlane = "CONC";
			break;


		case AircraftType.DH8:
			// DH8 and DH8C share every number except the nose-wheel factor (9.75 against 12.0) and
			// typeOfPlane.
			ac.speed = 130.0f;
			ac.speedAssigned = 130.0f;
			ac.arrivalSpeed = 130.0f;
			ac.normalSpeed = 130.0f;
			ac.maxSpeed = 160.0f;
			ac.minSpeed = 100.0f;
			ac.climbSpeed = 20.0f;
			ac.taxiSpeed = 20.0f;
			ac.departureSpeed = 140.0f;
			ac.accelerationRate = 4.6f;
			ac.normalDecelerationRate = 5.5f;
			ac.maxDecelerationRate = 11.0f;
			ac.minDecelerationRate = 4.0f;
			ac.decelerationRate = 5.5f;
			ac.conflictDistance = 20.0f;
			ac.bumpConflictDistance = 40.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 9.75f * ac.transform.localScale.z);
			ac.gateAngle = -11.0f;
			ac.typeOfPlane = "FA27";
			break;


		case AircraftType.DH8C:
			ac.speed = 130.0f;
			ac.speedAssigned = 130.0f;
			ac.arrivalSpeed = 130.0f;
			ac.normalSpeed = 130.0f;
			ac.maxSpeed = 160.0f;
			ac.minSpeed = 100.0f;
			ac.climbSpeed = 20.0f;
			ac.taxiSpeed = 20.0f;
			ac.departureSpeed = 140.0f;
			ac.accelerationRate = 4.6f;
			ac.normalDecelerationRate = 5.5f;
			ac.maxDecelerationRate = 11.0f;
			ac.minDecelerationRate = 4.0f;
			ac.decelerationRate = 5.5f;
			ac.conflictDistance = 20.0f;
			ac.bumpConflictDistance = 40.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 12.0f * ac.transform.localScale.z);
			ac.gateAngle = -11.0f;
			ac.typeOfPlane = "DH8C";
			break;


		case AircraftType.C172F:
			// C172F, DHC2F and DHC3F use identical numbers and differ only in typeOfPlane. Their
			// maxDecelerationRate of 5 is the only one in the table that is not twice the normal
			// rate.
			ac.speed = 70.0f;
			ac.speedAssigned = 70.0f;
			ac.arrivalSpeed = 70.0f;
			ac.normalSpeed = 70.0f;
			ac.maxSpeed = 90.0f;
			ac.minSpeed = 50.0f;
			ac.climbSpeed = 15.0f;
			ac.taxiSpeed = 8.0f;
			ac.departureSpeed = 90.0f;
			ac.accelerationRate = 3.0f;
			ac.normalDecelerationRate = 3.0f;
			ac.maxDecelerationRate = 5.0f;
			ac.minDecelerationRate = 2.0f;
			ac.decelerationRate = 3.0f;
			ac.conflictDistance = 10.0f;
			ac.bumpConflictDistance = 20.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 5.0f * ac.transform.localScale.z);
			ac.gateAngle = -15.0f;
			ac.typeOfPlane = "C180";
			break;


		case AircraftType.DHC2F:
			ac.speed = 70.0f;
			ac.speedAssigned = 70.0f;
			ac.arrivalSpeed = 70.0f;
			ac.normalSpeed = 70.0f;
			ac.maxSpeed = 90.0f;
			ac.minSpeed = 50.0f;
			ac.climbSpeed = 15.0f;
			ac.taxiSpeed = 8.0f;
			ac.departureSpeed = 90.0f;
			ac.accelerationRate = 3.0f;
			ac.normalDecelerationRate = 3.0f;
			ac.maxDecelerationRate = 5.0f;
			ac.minDecelerationRate = 2.0f;
			ac.decelerationRate = 3.0f;
			ac.conflictDistance = 10.0f;
			ac.bumpConflictDistance = 20.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 5.0f * ac.transform.localScale.z);
			ac.gateAngle = -15.0f;
			ac.typeOfPlane = "DHC2";
			break;


		case AircraftType.DHC3F:
			ac.speed = 70.0f;
			ac.speedAssigned = 70.0f;
			ac.arrivalSpeed = 70.0f;
			ac.normalSpeed = 70.0f;
			ac.maxSpeed = 90.0f;
			ac.minSpeed = 50.0f;
			ac.climbSpeed = 15.0f;
			ac.taxiSpeed = 8.0f;
			ac.departureSpeed = 90.0f;
			ac.accelerationRate = 3.0f;
			ac.normalDecelerationRate = 3.0f;
			ac.maxDecelerationRate = 5.0f;
			ac.minDecelerationRate = 2.0f;
			ac.decelerationRate = 3.0f;
			ac.conflictDistance = 10.0f;
			ac.bumpConflictDistance = 20.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 5.0f * ac.transform.localScale.z);
			ac.gateAngle = -15.0f;
			ac.typeOfPlane = "DHC3";
			break;


		case AircraftType.DHC6F:
			// DHC6F and CL215F share all numbers. Their minimum deceleration equals the normal
			// rate (3), so decelerationRate starts at the bottom of its band.
			ac.speed = 90.0f;
			ac.speedAssigned = 90.0f;
			ac.arrivalSpeed = 90.0f;
			ac.normalSpeed = 90.0f;
			ac.maxSpeed = 110.0f;
			ac.minSpeed = 70.0f;
			ac.climbSpeed = 15.0f;
			ac.taxiSpeed = 8.0f;
			ac.departureSpeed = 110.0f;
			ac.accelerationRate = 3.0f;
			ac.normalDecelerationRate = 3.0f;
			ac.maxDecelerationRate = 6.0f;
			ac.minDecelerationRate = 3.0f;
			ac.decelerationRate = 3.0f;
			ac.conflictDistance = 10.0f;
			ac.bumpConflictDistance = 20.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 9.75f * ac.transform.localScale.z);
			ac.gateAngle = -11.0f;
			ac.typeOfPlane = "DHC6";
			break;


		case AircraftType.CL215F:
			ac.speed = 90.0f;
			ac.speedAssigned = 90.0f;
			ac.arrivalSpeed = 90.0f;
			ac.normalSpeed = 90.0f;
			ac.maxSpeed = 110.0f;
			ac.minSpeed = 70.0f;
			ac.climbSpeed = 15.0f;
			ac.taxiSpeed = 8.0f;
			ac.departureSpeed = 110.0f;
			ac.accelerationRate = 3.0f;
			ac.normalDecelerationRate = 3.0f;
			ac.maxDecelerationRate = 6.0f;
			ac.minDecelerationRate = 3.0f;
			ac.decelerationRate = 3.0f;
			ac.conflictDistance = 10.0f;
			ac.bumpConflictDistance = 20.0f;
			ac.noseWheelOffset = new Vector3(0.0f, 0.0f, 9.75f * ac.transform.localScale.z);
			ac.gateAngle = -11.0f;
			ac.typeOfPlane = "CL21";
			break;
		}
	}


	/// <summary>
	/// Moves ac to a randomly chosen spawn marker for the current airport and traffic pattern, then
	/// turns it to a fixed heading for that marker and adds the matching arrival path component,
	/// which is stored in aircraftPath. Markers are looked up by hierarchy path with
	/// GameObject.Find, which returns null when no such active object exists. Each named marker
	/// must therefore be present in the loaded scene, or the .transform access throws.
	/// </summary>
	public static void setArrivalPath(Aircraft ac)
	{
		// Cleared first so that an airport or pattern with no branch below returns with no path
		// rather than an old one.
		ac.aircraftPath = null;
		switch (GameManager.airport) 
		{
		case Airport.KingstonJamaica:
			// These locals are declared inside the first case, but C# scopes them to the whole
			// switch block. The later airport cases therefore reuse spawn and arrPath without
			// declaring them again.
			Transform spawn;
			int arrPath;
			// The PatternA and PatternB tests are separate ifs, not if/else, so any other pattern
			// value at this airport leaves aircraftPath null.
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
			{
				// Random.Range with int arguments excludes the upper bound, so this yields 1 to 6,
				// one per case. For example, 5 places the aircraft at Arr_30_S/spawn_ld and adds
				// Path_KJ_Arr_30_S.
				arrPath = Random.Range (1, 7);
				switch (arrPath) 
				{
				case 1:
					spawn = GameObject.Find ("Arr_30_N/spawn_lb").transform;

					ac.transform.position = spawn.position;
					// The X angle of 350 (that is, -10) tilts the model out of level, and only the
					// Y heading changes between spawn points. The heading is fixed in code rather
					// than read from the marker, so turning a marker in the scene does not turn
					// the aircraft.
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 5.0f, 0f));

					// Cases 1 to 4 all add the same Path_KJ_Arr_30_N type and differ only in start
					// point and heading.
					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_30_N> ();
					break;
				case 2:
					spawn = GameObject.Find ("Arr_30_N/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 120.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_30_N> ();
					break;

				case 3:
					spawn = GameObject.Find ("Arr_30_N/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 185.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_30_N> ();
					break;
				case 4:
					spawn = GameObject.Find ("Arr_30_N/spawn_rd").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 120.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_30_N> ();
					break;
				case 5:
					spawn = GameObject.Find ("Arr_30_S/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 120.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_30_S> ();
					break;
				case 6:
					spawn = GameObject.Find ("Arr_30_S/spawn_rd").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 120.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_30_S> ();
					break;
				}
			}
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
				// Draws 1 to 6 as PatternA does, but uses the Arr_12 markers and paths.
				arrPath = Random.Range (1, 7);
				switch (arrPath) {
				case 1:
					spawn = GameObject.Find ("Arr_12_N/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 185.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_12_N> ();
					break;
				case 2:
					spawn = GameObject.Find ("Arr_12_N/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 300.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_12_N> ();
					break;

				case 3:
					spawn = GameObject.Find ("Arr_12_N/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 5.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_12_N> ();
					break;
				case 4:
					spawn = GameObject.Find ("Arr_12_N/spawn_rd").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 300.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_12_N> ();
					break;
				case 5:
					spawn = GameObject.Find ("Arr_12_S/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 300.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_12_S> ();
					break;
				case 6:
					spawn = GameObject.Find ("Arr_12_S/spawn_rd").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 300.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Arr_12_S> ();
					break;
				}
			}
			break;


		case Airport.TorontoIsland:
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
			{
				// Gives 1 to 3, one per arrival runway; unlike Kingston, each case adds its own
				// path class.
				arrPath = Random.Range (1, 4);
				switch (arrPath) 
				{
				case 1:
					spawn = GameObject.Find ("Arr_06/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 330.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Arr_06> ();
					break;
				case 2:
					spawn = GameObject.Find ("Arr_08/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 170.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Arr_08> ();
					break;

				case 3:
					spawn = GameObject.Find ("Arr_15/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 330.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Arr_15> ();
					break;
				}
			} 
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
				arrPath = Random.Range (1, 4);
				switch (arrPath) {
				case 1:
					spawn = GameObject.Find ("Arr_24/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 150.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Arr_24> ();
					break;
				case 2:
					spawn = GameObject.Find ("Arr_26/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 350.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Arr_26> ();
					break;

				case 3:
					spawn = GameObject.Find ("Arr_33/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 150.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Arr_33> ();
					break;
				}
			}
			break;


		case Airport.RockyMountain:
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
			{
				// Range(1, 4) gives 1 to 3, and each value takes its own runway marker and path.
				arrPath = Random.Range (1, 4);
				switch (arrPath)
				{
				case 1:
					spawn = GameObject.Find ("Arr_21/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 30.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Arr_21> ();
					break;

				case 2:
					spawn = GameObject.Find ("Arr_12L/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 210.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Arr_12L> ();
					break;

				case 3:
					spawn = GameObject.Find ("Arr_12R/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 30.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Arr_12R> ();
					break;
				}
			} 
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
				arrPath = Random.Range (1, 4);
				switch (arrPath) 
				{
				case 1:
					spawn = GameObject.Find ("Arr_03/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 210.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Arr_03> ();
					break;

				case 2:
					spawn = GameObject.Find ("Arr_30L/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 30.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Arr_30L> ();
					break;

				case 3:
					spawn = GameObject.Find ("Arr_30R/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 210.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Arr_30R> ();
					break;
				}
			}
			break;


		case Airport.LaGuardia:
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
			{
				// Range(1, 5) gives 1 to 4, and each case pairs one spawn marker with its own path
				// class.
				arrPath = Random.Range (1, 5);
				switch (arrPath) 
				{
				case 1:
					spawn = GameObject.Find ("Arr_22_E/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 130.0f, 0.0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Arr_22E> ();
					break;
				case 2:
					spawn = GameObject.Find ("Arr_22_W/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 310.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Arr_22W> ();
					break;

				case 3:
					spawn = GameObject.Find ("Arr_31_E/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 220.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Arr_31E> ();
					break;
				case 4:
					spawn = GameObject.Find ("Arr_31_W/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 130.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Arr_31W> ();
					break;
				}
			}
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
				arrPath = Random.Range (1, 5);
				switch (arrPath) {
				case 1:
					spawn = GameObject.Find ("Arr_04_E/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 130.0f, 0.0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Arr_04E> ();
					break;
				case 2:
					spawn = GameObject.Find ("Arr_04_W/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 310.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Arr_04W> ();
					break;

				case 3:
					spawn = GameObject.Find ("Arr_13_E/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 220.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Arr_13E> ();
					break;
				case 4:
					spawn = GameObject.Find ("Arr_13_W/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 310.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Arr_13W> ();
					break;
				}
			}
			break;


		case Airport.Vancouver:

			// Vancouver tests PatternB first. Its runway 09 and 17 arrivals pair with the 09 and
			// 17 departures that setDeparturePath assigns under PatternB.
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) 
			{
				// Values 1 to 4 cover two markers per runway group. Cases 1 and 2 both add
				// Path_VH_Arr_09 and differ only in marker and heading (360 against 180).
				arrPath = Random.Range (1, 5);
				switch (arrPath)
				{
				case 1:
					spawn = GameObject.Find ("Arr_09/spawn_rb").transform;

					ac.transform.position = spawn.position;
					// A yaw of 360 gives the same rotation as 0.
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 360.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Arr_09> ();
					break;

				case 2:
					spawn = GameObject.Find ("Arr_09/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 180.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Arr_09> ();
					break;

				case 3:
					spawn = GameObject.Find ("Arr_17/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 260.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Arr_17> ();
					break;

				case 4:
					spawn = GameObject.Find ("Arr_17/spawn_ld").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 350.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Arr_17> ();
					break;
				}
			}

			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
				arrPath = Random.Range (1, 5);
				switch (arrPath) {
				case 1:
					spawn = GameObject.Find ("Arr_27/spawn_rd").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 90.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Arr_27> ();
					break;

				case 2:
					spawn = GameObject.Find ("Arr_27/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 170.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Arr_27> ();
					break;

				case 3:
					spawn = GameObject.Find ("Arr_35/spawn_lb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 80.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Arr_35> ();
					break;

				case 4:
					spawn = GameObject.Find ("Arr_35/spawn_rb").transform;

					ac.transform.position = spawn.position;
					ac.transform.rotation = Quaternion.Euler (new Vector3 (350.0f, 260.0f, 0f));

					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Arr_35> ();
					break;
				}
			}
			break;
		}
	}


	/// <summary>
	/// Adds the departure path component chosen by airport, traffic pattern, ac.apron and, except
	/// at Kingston, ac.departureRunway. Unlike setArrivalPath it neither moves nor rotates the
	/// aircraft. Its pattern tests use else, so every pattern other than PatternA (other than
	/// PatternB at Vancouver) takes the second branch.
	/// </summary>
	public static void setDeparturePath(Aircraft ac)
	{
		// Clearing the reference means that an apron or runway value with no case below leaves
		// aircraftPath null instead of still holding the arrival path.
		if (ac.aircraftPath != null) 
		{
			ac.aircraftPath = null;
		}

		switch (GameManager.airport) 
		{
		case Airport.KingstonJamaica:

			// Kingston chooses from apron alone: apron 1 takes the _N path and apron 2 the _S
			// path, and departureRunway is not read.
			switch (ac.apron) 
			{
			case 1:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Dep_30_N>();
				}

				else {
					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Dep_12_N> ();
				}
				break;

			case 2:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Dep_30_S> ();
				}

				else {
					ac.aircraftPath = ac.gameObject.AddComponent<Path_KJ_Dep_12_S> ();
				}
				break;
			}
			break;


		case Airport.TorontoIsland:
			// Only apron 1 is handled here and at Rocky Mountain; any other apron value leaves
			// aircraftPath null.
			switch (ac.apron) 
			{
			case 1:

				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					// departureRunway values 1, 2 and 3 select 15, 06 and 08. This is the same
					// order as buttons A, B and C in the two button methods; for example, a value
					// of 2 adds Path_TO_Dep_06.
					switch (ac.departureRunway)
					{
					case 1:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Dep_15> ();
						break;

					case 2:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Dep_06> ();
						break;
					case 3:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Dep_08> ();
						break;
					}
				}

				else 
				{
					switch (ac.departureRunway) 
					{
					case 1:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Dep_33> ();
						break;

					case 2:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Dep_24> ();
						break;
					case 3:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_TO_Dep_26> ();
						break;
					}
				}
				break;
			}
			break;


		case Airport.RockyMountain:
			switch (ac.apron) 
			{
			case 1:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					// Values 1, 2 and 3 map to 21, 12L and 12R, in the same order as the A to C
					// labels written for this airport.
					switch (ac.departureRunway) 
					{
					case 1:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Dep_21> ();
						break;

					case 2:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Dep_12L> ();
						break;

					case 3:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Dep_12R> ();
						break;
					}
				}

				else 
				{
					switch (ac.departureRunway) 
					{
					case 1:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Dep_03> ();
						break;

					case 2:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Dep_30L> ();
						break;
					
					case 3:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_RM_Dep_30R> ();
						break;
					}
				}
				break;
			}
			break;


		case Airport.Vancouver:
			// Vancouver ignores apron when choosing the path, although both button methods fill
			// labels here only when apron is 1.
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) 
			{
				switch (ac.departureRunway) 
				{
				case 1:
					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Dep_09> ();
					break;
				
				case 2:
					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Dep_17> ();
					break;
				}
			} 

			else 
			{
				switch (ac.departureRunway) 
				{
				case 1:
					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Dep_27> ();
					break;
				
				case 2:
					ac.aircraftPath = ac.gameObject.AddComponent<Path_VH_Dep_35> ();
					break;
				}
			}
			break;


		case Airport.LaGuardia:
			// At LaGuardia the apron picks the side: apron 1 takes the W-suffixed paths and apron
			// 2 the E-suffixed ones. departureRunway 1 or 2 then chooses between 22 and 31, or
			// between 04 and 13.
			switch (ac.apron) 
			{
			case 1:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					switch (ac.departureRunway) 
					{
					case 1:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Dep_22W> ();
						break;
						
					case 2:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Dep_31W> ();
						break;
					}
				}

				else 
				{
					switch (ac.departureRunway) 
					{
					case 1:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Dep_04W> ();
						break;
						
					case 2:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Dep_13W> ();
						break;
					}
				}
				break;

			case 2:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					switch (ac.departureRunway) 
					{
					case 1:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Dep_22E> ();
						break;
						
					case 2:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Dep_31E> ();
						break;
					}
				}

				else
				{
					switch (ac.departureRunway) 
					{
					case 1:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Dep_04E> ();
						break;
						
					case 2:
						ac.aircraftPath = ac.gameObject.AddComponent<Path_LG_Dep_13E> ();
						break;
					}
				}
				break;
			}
			break;
		}
	}


	/// <summary>
	/// Writes runway labels into buttonAContent, buttonBContent and buttonCContent according to
	/// airport, pattern and apron. Only the buttons an airport offers are written and the rest keep
	/// their earlier text: Kingston leaves B and C as they were, and Vancouver and LaGuardia leave
	/// C. An apron value with no case writes nothing.
	/// </summary>
	public static void setRequestingTaxiButtons(Aircraft ac)
	{
		switch (GameManager.airport)
		{
		case Airport.KingstonJamaica:
			// Both Kingston aprons get the same single label; the apron matters only for which
			// departure path is added.
			switch (ac.apron) 
			{
			case 1:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					ac.buttonAContent = "RUNWAY 30";
				} 

				else 
				{
					ac.buttonAContent = "RUNWAY 12";
				}
				break;

			case 2:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					ac.buttonAContent = "RUNWAY 30";
				} 

				else {
					ac.buttonAContent = "RUNWAY 12";
				}
				break;
			}
			break;


		case Airport.TorontoIsland:
			switch (ac.apron) 
			{
			case 1:
				// The A, B, C labels follow the order of departureRunway 1, 2, 3 in
				// setDeparturePath. Reordering either list without the other would make a label
				// and the path at the same index disagree.
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA)
				{
					ac.buttonAContent = "RUNWAY 15";
					ac.buttonBContent = "RUNWAY 06";
					ac.buttonCContent = "RUNWAY 08";
				} 

				else 
				{
					ac.buttonAContent = "RUNWAY 33";
					ac.buttonBContent = "RUNWAY 24";
					ac.buttonCContent = "RUNWAY 26";
				}
				break;
			}
			break;


		case Airport.RockyMountain:
			switch (ac.apron) 
			{
			case 1:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					ac.buttonAContent = "RUNWAY 21";
					ac.buttonBContent = "RUNWAY 12L";
					ac.buttonCContent = "RUNWAY 12R";
				} 

				else 
				{
					ac.buttonAContent = "RUNWAY 03";
					ac.buttonBContent = "RUNWAY 30L";
					ac.buttonCContent = "RUNWAY 30R";
				}
				break;
			}
			break;


		case Airport.Vancouver:
			// print writes to the Unity console on every call for this airport, before the apron
			// is checked.
			print ("it's vancouver");
			switch (ac.apron) 
			{
			case 1:
				print ("case 1");
				// Matches setDeparturePath: PatternB gives 09 and 17, and every other pattern
				// gives 27 and 35.
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) 
				{
					ac.buttonAContent = "RUNWAY 09";
					ac.buttonBContent = "RUNWAY 17";
				} 
				
				else 
				{
					ac.buttonAContent = "RUNWAY 27";
					ac.buttonBContent = "RUNWAY 35";
				}
				break;
			}
			break;


		case Airport.LaGuardia:
			switch (ac.apron)
			{
			case 1:
				// Both LaGuardia aprons show the same two runways; the apron only decides between
				// the E and W departure paths.
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					ac.buttonAContent = "RUNWAY 22";
					ac.buttonBContent = "RUNWAY 31";
				} 

				else {
					ac.buttonAContent = "RUNWAY 04";
					ac.buttonBContent = "RUNWAY 13";
				}
				break;

			case 2:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					ac.buttonAContent = "RUNWAY 22";
					ac.buttonBContent = "RUNWAY 31";
				} 

				else 
				{
					ac.buttonAContent = "RUNWAY 04";
					ac.buttonBContent = "RUNWAY 13";
				}
				break;
			}
			break;
		}
	}


	/// <summary>
	/// Fills the same labels as setRequestingTaxiButtons for each airport and pattern. Here
	/// Kingston and LaGuardia do not check the apron, so they get labels for any apron value; the
	/// other three airports still need apron 1.
	/// </summary>
	public static void setRunwayChangeButtons(Aircraft ac)
	{
		switch (GameManager.airport) 
		{
		case Airport.KingstonJamaica:
			// Only button A is set for Kingston, which matches the single path per apron in
			// setDeparturePath.
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
			{
				ac.buttonAContent = "RUNWAY 30";	
			}

			else 
			{
				ac.buttonAContent = "RUNWAY 12";
			}
			break;


		case Airport.TorontoIsland:
			switch (ac.apron) 
			{
			case 1:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					ac.buttonAContent = "RUNWAY 15";
					ac.buttonBContent = "RUNWAY 06";
					ac.buttonCContent = "RUNWAY 08";
				} 

				else 
				{
					ac.buttonAContent = "RUNWAY 33";
					ac.buttonBContent = "RUNWAY 24";
					ac.buttonCContent = "RUNWAY 26";
				}
				break;
			}
			break;


		case Airport.RockyMountain:
			switch (ac.apron) 
			{
			case 1:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
				{
					ac.buttonAContent = "RUNWAY 21";
					ac.buttonBContent = "RUNWAY 12L";
					ac.buttonCContent = "RUNWAY 12R";
				} 

				else 
				{
					ac.buttonAContent = "RUNWAY 03";
					ac.buttonBContent = "RUNWAY 30L";
					ac.buttonCContent = "RUNWAY 30R";
				}
				break;
			}
			break;


		case Airport.Vancouver:
			switch (ac.apron) 
			{
			case 1:
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) 
				{
					ac.buttonAContent = "RUNWAY 09";
					ac.buttonBContent = "RUNWAY 17";
				} 

				else 
				{
					ac.buttonAContent = "RUNWAY 27";
					ac.buttonBContent = "RUNWAY 35";
				}
				break;
			}
			break;


		case Airport.LaGuardia:
			// Writes the same two labels as the taxi request, whatever the apron.
			if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) 
			{
				ac.buttonAContent = "RUNWAY 22";
				ac.buttonBContent = "RUNWAY 31";
			} 

			else 
			{
				ac.buttonAContent = "RUNWAY 04";
				ac.buttonBContent = "RUNWAY 13";
			}
			break;
		}
	}
}
