/*
 * Simulates one aircraft in the Unity scene, from approach to landing, taxi, gate stop and
 * departure. Each frame, Update moves it along its heading and steers pitch, bank, heading, speed
 * and altitude toward assigned values chosen by flightPhase. The AircraftPath component it holds
 * supplies waypoints such as threshold, exit, final3 and the base-leg points. Player commands
 * arrive through the public methods: they swap path components, change instruction and the
 * assigned values, and queue a radio call through Sounds. Gate arrival, loading and pushback run
 * on Invoke timers and on gate-indexed vehicle lists, and Start must run first because it fetches
 * the references the rest of the code uses.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/// <summary>
/// Fields marked NonSerialized are not saved by Unity, so their code initializers are the runtime
/// starting values. The public fields without that mark, such as flightPhase, aircraftPath, the
/// vehicle lists, main, airportScript and the trail renderers, can instead be filled from the
/// prefab or scene.
/// </summary>
public class Aircraft : MonoBehaviour {

	/// <summary>
	/// Shown as the first line of the alternate data tag built in updateAircraftTagAndPanel.
	/// </summary>
	public string typeOfPlane = "test";
	
	/// <summary>
	/// Several methods branch on this value. DH8 and DH8C turn without pushback, and five further
	/// types (C172F, CL215F, DHC2F, DHC3F, DHC6F) also taxi slower, skip touchdown smoke and use
	/// the trail renderers.
	/// </summary>
	[NonSerialized]
	public AircraftType aircraftType = AircraftType.B747;
	public FlightPhase flightPhase;
	/// <summary>
	/// Records the phase at the moment a go-around was ordered. assignArrivalRunway skips its
	/// runway-change path trimming only when this equals final, and resetAircraft sets it back to
	/// climbout so a fresh arrival always gets that trimming.
	/// </summary>
	[NonSerialized]
	public FlightPhase flightPhaseAtGoAround;

	public bool showAlternateTagInfo = false;
	[NonSerialized]
	public bool turningSteeplyForRunwayChange = false;
	
	/// <summary>
	/// Set by Start, which lets resetAircraft call Start itself when the aircraft is reset before
	/// Unity has started it.
	/// </summary>
	[NonSerialized]
	public bool initializeAircraft;

	[NonSerialized]
	public int arrayPos;
	/// <summary>
	/// One-based gate number: arrivedAtGate, readyForTaxi and assignTaxi read element gate - 1 of
	/// each gate and vehicle list, so it must be at least 1 there. The value 0 set by the reset
	/// methods means no gate.
	/// </summary>
	[NonSerialized]
	public int gate;
	/// <summary>
	/// An apron of 1 makes the panel text say NORTH terminal; any other value says SOUTH.
	/// </summary>
	[NonSerialized]
	public int apron;
	public AircraftPath aircraftPath;
	[NonSerialized]
	public ArrivalOrDeparture arrivalOrDeparture;
	[NonSerialized]
	public Instruction instruction;
	[NonSerialized]
	public GameObject aircraftLabel;

	[NonSerialized]
	public float elevation;
	
	[NonSerialized]
	public float runwayAlignment = 360.0f;

	[NonSerialized]
	public bool changingRunways = false;

	[NonSerialized]
	public bool pushback = false;

	[NonSerialized]
	public bool parked = false;
	
	/// <summary>
	/// Pitch target in the 0..360 form that localEulerAngles.x reports, so 350 is a 10 degree
	/// rotation below zero about x. In Unity that tilts the nose up, which is why adjustPitch's
	/// targets all lie between 336 and 360.
	/// </summary>
	[NonSerialized]
	public float pitchAssigned = 350.0f;
	
	[NonSerialized]
	public float bankAssigned = 0.0f;
	
	[NonSerialized]
	public float headingAssigned = 10.0f;
	
	/// <summary>
	/// Compass-style heading in degrees, copied from the y rotation each frame. moveForward maps 0
	/// to world +z and 90 to world +x.
	/// </summary>
	[NonSerialized]
	public float heading = 10.0f;
	
	[NonSerialized]
	public float altitudeAssigned;
	
	[NonSerialized]
	public float arrivalSpeed = 160.0f;
	
	[NonSerialized]
	public float taxiSpeed = 20.0f;
	
	[NonSerialized]
	public float departureSpeed = 180.0f;

	/// <summary>
	/// Current speed in world units per second, as used by moveForward. adjustSpeed moves it toward
	/// speedAssigned, and it goes negative during pushback, which moves the aircraft backward.
	/// </summary>
	[NonSerialized]
	public float speed = 160.0f;
	
	/// <summary>
	/// normalSpeed, maxSpeed and minSpeed are the three speedAssigned levels that assignedFaster
	/// and assignedSlower step between.
	/// </summary>
	[NonSerialized]
	public float normalSpeed = 160.0f;
	
	[NonSerialized]
	public float maxSpeed = 200.0f;
	
	[NonSerialized]
	public float minSpeed = 120.0f;
	
	[NonSerialized]
	public float speedAssigned = 160.0f;
	
	/// <summary>
	/// Three-step ladder slower, normal, faster. Each faster or slower command moves one step, and
	/// a command already at the end is ignored without a radio call.
	/// </summary>
	[NonSerialized]
	public SpeedAdjustment speedAdjustment;
	
	/// <summary>
	/// Lower bound on verticalSpeed while descending toward a target. The flare sets it to -6 and
	/// touchdown sets it to 4.
	/// </summary>
	[NonSerialized]
	public float descentSpeed = -15.0f;
	
	[NonSerialized]
	public float climbSpeed = 30.0f;
	
	/// <summary>
	/// World units per second added to y at the end of adjustAltitude. It ramps toward descentSpeed
	/// or climbSpeed rather than jumping.
	/// </summary>
	[NonSerialized]
	public float verticalSpeed;
	
	[NonSerialized]
	public float maxYRotationSpeed = 8.0f;
	
	/// <summary>
	/// Current yaw rate in degrees per second. adjustHeading ramps it by maxYRotationSpeed per
	/// second up to plus or minus turnSpeed, and adjustBank zeroes it on reaching the heading.
	/// </summary>
	[NonSerialized]
	public float currentYRotationSpeed;

	[NonSerialized]
	public float accelerationRate = 6.0f;
	[NonSerialized]
	public float normalDecelerationRate = 7.0f;
	[NonSerialized]
	public float maxDecelerationRate = 14.0f;
	[NonSerialized]
	public float minDecelerationRate = 5.0f;
	/// <summary>
	/// Active deceleration in speed units per second. It follows the speedAdjustment step: 14 when
	/// faster, 5 when slower, 7 otherwise.
	/// </summary>
	[NonSerialized]
	public float decelerationRate = 7.0f;

	[NonSerialized]
	public float turnSpeed = 10.0f;
	
	[NonSerialized]
	public bool airborne = true;
	
	[NonSerialized]
	public float headingAssignedBeforeGivingWay;
	
	/// <summary>
	/// Height gained per unit of horizontal distance from the threshold. adjustAltitude multiplies
	/// it by distanceToThreshold to get the target height on base and final.
	/// </summary>
	[NonSerialized]
	public float glideSlope = 0.14545f;
	/// <summary>
	/// A value of -1 means the aircraft is free to move. Any other value makes Update stop after
	/// the label and delay-penalty steps, freezing all motion while still counting waiting time.
	/// </summary>
	[NonSerialized]
	public int stopForTraffic = -1;
	[NonSerialized]
	public int holdingAircraft = -1;
	[NonSerialized]
	public bool givingWay = false;
	[NonSerialized]
	public bool crashed = false;

	[NonSerialized]
	public float conflictDistance = 55f;
	[NonSerialized]
	public float bumpConflictDistance = 55f;

	[NonSerialized]
	public string runwayUsing = "99C";
	[NonSerialized]
	public string runwayCrossing = "99C";
	[NonSerialized]
	public string runwayCrossing2 = "99C";

	/// <summary>
	/// Set to 0 when parked and 1440 when taxi is requested or assigned. It is not read in this
	/// class.
	/// </summary>
	[NonSerialized]
	public float targetPropSpeed;
	
	/// <summary>
	/// The four lists run in parallel, one element per gate, and are indexed with gate - 1 to find
	/// the door, pushback jeep, tanker and cargo truck for this aircraft's gate.
	/// </summary>
	public List<GameObject> gateList = new List<GameObject> ();
	public List<GameObject> jeepList = new List<GameObject> ();
	public List<GameObject> tankerList = new List<GameObject> ();
	public List<GameObject> cargoTruckList = new List<GameObject> ();

	[NonSerialized]
	public JeepMotion jeepMotion;
	[NonSerialized]
	public VehicleMotion vehicleMotion;
	
	public AudioSource audioSource;
	/// <summary>
	/// The pitch and volume targets are approached by Lerp in adjustSoundPitch. The two smooth
	/// factors are multiplied by deltaTime, so each frame covers only a small fraction of the
	/// remaining gap.
	/// </summary>
	[NonSerialized]
	public float targetSoundPitch = 1.0f;
	[NonSerialized]
	public float smoothTargetSoundPitch = 0.3f;
	[NonSerialized]
	public float baseSoundVolume = 0.4f;
	[NonSerialized]
	public float targetSoundVolume = 0.4f;
	[NonSerialized]
	public float smoothTargetSoundVolume = 0.2f;

	[NonSerialized]
	public RectTransform aircraftLabelRectTrans;
	public UnityEngine.UI.Text aircraftLabelText;
	[NonSerialized]
	public Vector3 noseWheelOffset = new Vector3 (0.0f, 0.0f, 0.0f);

	/// <summary>
	/// Decays by 10 per second while the aircraft waits, down to a floor of 200. It is added to the
	/// airport score at touchdown and reset to 1000 when the aircraft is removed.
	/// </summary>
	[NonSerialized]
	public float aircraftScore = 1000.0f;
	/// <summary>
	/// Text for the aircraft panel, rebuilt every frame with the label. The four button strings are
	/// not changed here.
	/// </summary>
	[NonSerialized]
	public string panelContent = "Test";
	[NonSerialized]
	public string buttonAContent = "Test";
	[NonSerialized]
	public string buttonBContent = "Test";
	[NonSerialized]
	public string buttonCContent = "Test";
	[NonSerialized]
	public string buttonDContent = "Test";

	[NonSerialized]
	public string callsign = "FLT456";
	
	[NonSerialized]
	public int voice = 1;
	[NonSerialized]
	public string airline = "test";
	
	[NonSerialized]
	public float gateAngle;

	/// <summary>
	/// Fetched from the TowerCam object in Start. Every radio call and the touchdown sound go
	/// through it.
	/// </summary>
	Sounds sounds;

	[NonSerialized]
	private GameObject aircraftRadar;

	public Main main;
	public AirportScript airportScript;

	/// <summary>
	/// Set only by immediateTakeoff. While it is true, ground turns in adjustHeading use 28 degrees
	/// per second instead of 20.
	/// </summary>
	[NonSerialized]
	public bool immediateTakeoffAssigned = false;

	public TrailRenderer trailRenderer1;
	public TrailRenderer trailRenderer2;

	public int departureRunway = 0;
	public bool expeditingOff = false;
	
	/// <summary>
	/// Order matters: elevation must already be set, since it seeds altitudeAssigned. The airline
	/// must be set too, since the callsign is built from it here, and aircraftLabel must be
	/// assigned before its child lookups. Random.Range with int arguments excludes the upper bound,
	/// so the suffix is 1..899 plus 100, giving 101..999, e.g. airline plus 347.
	/// </summary>
	void Start () {
		initializeAircraft = true;
		main = GameObject.Find ("main").GetComponent<Main>();
		aircraftLabelText = aircraftLabel.transform.Find("DataTagPanel/SuperText").GetComponent<Text> ();
		altitudeAssigned = elevation;
		headingAssignedBeforeGivingWay = headingAssigned;
		audioSource = GetComponent<AudioSource> ();
		audioSource.pitch = 0.3f;
		audioSource.volume = 0f;
		speedAdjustment = SpeedAdjustment.normal;
		aircraftLabelRectTrans = aircraftLabel.transform.Find("DataTagPanel").GetComponent<RectTransform> ();
		sounds = GameObject.Find ("TowerCam").GetComponent<Sounds> ();
		aircraftRadar = transform.FindChild ("radar").gameObject;

		voice = UnityEngine.Random.Range (1, 4); // 1 to 3
		int callsignSuffix = UnityEngine.Random.Range (1, 900) + 100;
		callsign = airline + callsignSuffix.ToString();
	}
	
	/// <summary>
	/// The label and delay penalty run before the stopForTraffic check, so an aircraft held for
	/// traffic keeps its tag on screen and keeps losing score. The motion steps run in a fixed
	/// order: translate first, then attitude, then speed and altitude, which can trigger touchdown.
	/// </summary>
	void Update () {
		if(main.pauseState == true){
			return;
		}
		if (!gameObject.activeSelf){
			return;
		}
		moveAircraftLabel ();
		delayConsequence ();
		if (stopForTraffic != -1){
			return;
		}
		moveForward ();
		adjustPitch();
		adjustBank ();
		adjustHeading ();
		adjustSpeed ();
		adjustAltitude ();
		adjustSoundPitch();
		flattenRadar ();
		updateAircraftTagAndPanel ();
	}

	/// <summary>
	/// The switch covers the phases it lists; any other phase leaves the previous text in place.
	/// When the alternate tag is on, its text replaces the label but not panelContent.
	/// </summary>
	void updateAircraftTagAndPanel(){
		string terminalName;
		if(apron == 1){
			terminalName = "NORTH";
		}
		else {
			terminalName = "SOUTH";
		}
		// Inside the taxiOut and pastHoldLine cases, instructions not listed leave the label
		// unchanged.
		switch(flightPhase) {
		case FlightPhase.downWind:
		case FlightPhase.baseLeg:
			aircraftLabelText.text = "ARRIVING\nRWY " + runwayUsing;
			panelContent = "AIRCRAFT WILL LAND ON RUNWAY " + runwayUsing;
			break;
		case FlightPhase.final:
		case FlightPhase.flare:
		case FlightPhase.landingRoll:
			aircraftLabelText.text = "ARRIVING\nRWY " + runwayUsing;
			panelContent = "AIRCRAFT IS LANDING ON RUNWAY " + runwayUsing;
			break;
		case FlightPhase.taxiIn:
			aircraftLabelText.text = "TAXIING\nTO GATE";
			switch(GameManager.airport) {
			case Airport.KingstonJamaica:
				panelContent = "AIRCRAFT WILL PARK ITSELF AT " + terminalName + " TERMINAL";
				break;
			case Airport.TorontoIsland:
			case Airport.RockyMountain:
			case Airport.LaGuardia:
			case Airport.Vancouver:
				panelContent = "AIRCRAFT WILL PARK ITSELF AT TERMINAL";
				break;
			}
			break;
		case FlightPhase.loading:
			aircraftLabelText.text = "LOADING";
			panelContent = "AIRCRAFT IS NOT READY FOR DEPARTURE";
			break;
		case FlightPhase.requestingTaxi:
			aircraftLabelText.text = "READY";
			panelContent = "ASSIGN A DEPARTURE RUNWAY";
			break;
		case FlightPhase.taxiOut:
			switch (instruction) {
			case Instruction.holdShort:
				aircraftLabelText.text = "TAXI TO\nRWY " + runwayUsing;
				panelContent = "AIRCRAFT WILL HOLD SHORT RUNWAY " + runwayUsing;
				break;
			case Instruction.lineUp:
				aircraftLabelText.text = "LINE UP\nRWY " + runwayUsing;
				panelContent = "AIRCRAFT WILL LINE UP ON RUNWAY " + runwayUsing;
				break;
			case Instruction.takeoff:
				aircraftLabelText.text = "DEPART\nRWY " + runwayUsing;
				panelContent = "AIRCRAFT WILL TAKEOFF RUNWAY " + runwayUsing;
				break;
			}
			break;
		case FlightPhase.pastHoldLine:
			switch (instruction) {
			case Instruction.lineUp:
				aircraftLabelText.text = "LINE UP\nRWY " + runwayUsing;
				panelContent = "AIRCRAFT WILL LINE UP ON RUNWAY " + runwayUsing;
				break;
				
			case Instruction.takeoff:
				aircraftLabelText.text = "DEPART\nRWY " + runwayUsing;
				panelContent = "AIRCRAFT WILL TAKEOFF RUNWAY " + runwayUsing;
				break;
			}
			break;
		case FlightPhase.takeoff:
		case FlightPhase.rotate:
			aircraftLabelText.text = "DEPART\nRWY " + runwayUsing;
			panelContent = "AIRCRAFT IS DEPARTING RUNWAY " + runwayUsing;
			break;
		case FlightPhase.taxiShort:
			if (instruction == Instruction.holdShort) {
				aircraftLabelText.text = "HOLD\nRWY " + runwayCrossing;
			} else {
				aircraftLabelText.text = "CROSS\nRWY " + runwayCrossing;
			}
			// On a runway-crossing leg, the label names runwayCrossing, while the panel still
			// names runwayUsing for departures.
			switch (arrivalOrDeparture) {
			
			case ArrivalOrDeparture.arrival:
				switch(GameManager.airport) {
				case Airport.KingstonJamaica:
					panelContent = " TAXIING FOR " + terminalName + " TERMINAL";
					break;
				case Airport.TorontoIsland:
				case Airport.RockyMountain:
				case Airport.LaGuardia:
				case Airport.Vancouver:
					panelContent = "TAXIING FOR TERMINAL";
					break;
				}
				break;
			
			case ArrivalOrDeparture.departure:	
				switch(GameManager.airport) {
				case Airport.KingstonJamaica:
					panelContent = terminalName + " TERMINAL: TAXIING FOR RUNWAY " + runwayUsing;
					break;
				case Airport.TorontoIsland:
				case Airport.RockyMountain:
				case Airport.LaGuardia:
				case Airport.Vancouver:
					panelContent = "DEPARTURE RUNWAY " + runwayUsing;
					break;
				}
				break;
			}
			break;
		case FlightPhase.climbout:
			aircraftLabelText.text = "CLIMBOUT";
			panelContent = "AIRCRAFT HAS DEPARTED";
			break;
		case FlightPhase.goAround:
			aircraftLabelText.text = "GOING\nAROUND";
			panelContent = "AIRCRAFT IS CLIMBING ON RUNWAY HEADING";
			break;
		case FlightPhase.runwayChange:
			aircraftLabelText.text = "CHANGE\nRUNWAY";
			panelContent = "ASSIGN A NEW LANDING RUNWAY";
			break;

			
		}
		// Dist is only shown on base and final, the only phases in which adjustAltitude refreshes
		// distanceToThreshold. Dividing by 285, rounding, then dividing by 10 leaves one decimal
		// place: a distance of 5700 gives 20, which shows as 2.
		if (showAlternateTagInfo == true) {
			if (flightPhase == FlightPhase.baseLeg || flightPhase == FlightPhase.final) {
				aircraftLabelText.text = typeOfPlane + "\n Speed " + Mathf.Round (speed) + "\nDist " + Mathf.Round(distanceToThreshold / 285.0f) / 10f;
			}
			else {
				aircraftLabelText.text = typeOfPlane + "\n Speed " + Mathf.Round (speed);
			}
		}
	}

	/// <summary>
	/// Copies the aircraft's local pitch and bank values onto the radar child, with a fixed local y
	/// angle of 180, every frame.
	/// </summary>
	void flattenRadar(){
		aircraftRadar.transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, 180.0f, transform.localEulerAngles.z);
	}

	/// <summary>
	/// The penalty rate falls as more planes wait: with one or none it is 0.10 per second, with
	/// seven or more 0.05. The slider receives that rate times -0.01, so one waiting plane costs
	/// 0.001 per second.
	/// </summary>
	void delayConsequence(){
		// for every second the aircraft sits still outside the loading phase, lower the sanity slider and the aircraft score
		if(speed == 0 || stopForTraffic != -1) {
			if(flightPhase != FlightPhase.loading) {
				float decreaseAmount = 0f;
				if(Stats.numPlanesWaiting > 6) {
					decreaseAmount = Time.deltaTime * 0.05f;
				}
				else if(Stats.numPlanesWaiting > 5) {
					decreaseAmount = Time.deltaTime * 0.055f;
				}
				else if(Stats.numPlanesWaiting > 4) {
					decreaseAmount = Time.deltaTime * 0.06f;
				}
				else if(Stats.numPlanesWaiting > 3) {
					decreaseAmount = Time.deltaTime * 0.07f;
				}
				else if(Stats.numPlanesWaiting > 2) {
					decreaseAmount = Time.deltaTime * 0.08f;
				}
				else if(Stats.numPlanesWaiting > 1) {
					decreaseAmount = Time.deltaTime * 0.09f;
				}
				else {
					decreaseAmount = Time.deltaTime * 0.10f;
				}
				airportScript.adjustSanitySlider(decreaseAmount * -0.01f);
				aircraftScore -= (Time.deltaTime * 10.0f);
				if(aircraftScore < 200f) {
					aircraftScore = 200f;
				}
			}
		}
	}

	/// <summary>
	/// The label rises above the aircraft by 22000 divided by the camera depth, plus 50 pixels,
	/// capped at 1000. At depth 100 it sits 270 pixels up; at depth 22 the sum 1050 is capped. The
	/// depth is then forced to 900 before placing the label's RectTransform.
	/// </summary>
	void moveAircraftLabel(){
		Vector3 screenPos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		float personal_space = screenPos.z;
		float wrenchFactor = 50.0f;
		float max_fuzz = 22000.0f;
		float distanceFrom = max_fuzz / personal_space + wrenchFactor;
		if(distanceFrom > 1000) {
			distanceFrom = 1000;
		}
		screenPos.z = 900.0f;
		aircraftLabelRectTrans.position = screenPos + (new Vector3(0 , distanceFrom, 0));
		
		//hide the aircraft tag if it is too far off to the side
		//if the view from the camera to the aircraft is not a (forward facing) direction
		Vector3 aircraftDirection = (gameObject.transform.position - Camera.main.transform.position);
		Vector3 camDirection = (Camera.main.transform.forward);
		// The angle between the camera's forward axis and the line to the aircraft. Past 60
		// degrees the aircraft is outside the forward view, so its label canvas is switched off.
		float angle = Vector3.Angle (aircraftDirection, camDirection);
		if (angle > 60f) {
			aircraftLabel.GetComponent<Canvas> ().enabled = false;
		} else {
			aircraftLabel.GetComponent<Canvas> ().enabled = true;
		}
	}

	/// <summary>
	/// The checks are independent ifs, so a later match overrides an earlier one. For example, an
	/// aircraft on takeoff gets pitch 2.0 even if the taxi checks matched. Volume is the smoothed
	/// base volume times twice the global sound setting, so a base of 0.4 at full setting gives
	/// 0.8.
	/// </summary>
	public void adjustSoundPitch(){
		if(speedAssigned == 0f) {
			if (flightPhase == FlightPhase.loading || flightPhase == FlightPhase.requestingTaxi) {
				targetSoundPitch = 0.1f;
				targetSoundVolume = 0f;
			}
		}
		if (speedAssigned < 0.1f && pushback == true){
			targetSoundPitch = 1.0f;
			targetSoundVolume = 0.4f;
		}
		if (speed < speedAssigned - 5.0f && speedAssigned == taxiSpeed){
			targetSoundPitch = 1.4f;
			targetSoundVolume = 0.4f;
		}
		if (speed > speedAssigned - 5.0f && speedAssigned == taxiSpeed){
			targetSoundPitch = 1.0f;
		}
		if (flightPhase == FlightPhase.takeoff || flightPhase == FlightPhase.climbout || flightPhase == FlightPhase.goAround) {
			targetSoundPitch = 2.0f;
			targetSoundVolume = 0.6f;
		}
		if (flightPhase == FlightPhase.baseLeg) {
			targetSoundPitch = 1.0f;
			targetSoundVolume = 0.4f;
		}
		audioSource.pitch = Mathf.Lerp (audioSource.pitch, targetSoundPitch, smoothTargetSoundPitch * Time.deltaTime);
		baseSoundVolume = Mathf.Lerp (baseSoundVolume, targetSoundVolume, smoothTargetSoundVolume * Time.deltaTime);
		audioSource.volume = GameManager.soundsVol * 2.0f * baseSoundVolume;
	}

	/// <summary>
	/// The runway number must be a case handled for the current airport and pattern, because
	/// aircraftPath is set to null first and dereferenced afterward. Vancouver checks PatternB
	/// first, giving 09 or 17 under B and 27 or 35 under A.
	/// </summary>
	public void assignArrivalRunway(int runway){ // set up the arrival path - called when player acts ona voice message
		aircraftPath.inactive = true;
		aircraftPath.waypointList.Clear();
		aircraftPath = null;
		switch (GameManager.airport) {
		case Airport.KingstonJamaica:
			switch (runway)
			{
			case 1: // runway 30
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA)
				{
					aircraftPath = gameObject.AddComponent<Path_KJ_Arr_30_N> ();
				}
				if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB)
				{
					aircraftPath = gameObject.AddComponent<Path_KJ_Arr_12_N> ();
				}
				break;
			}
			break;
		
		case Airport.TorontoIsland:
			switch (runway) {
			case 1: // runway 15
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
					aircraftPath = gameObject.AddComponent<Path_TO_Arr_15> ();;
				}
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
					aircraftPath = gameObject.AddComponent<Path_TO_Arr_33> ();
				}
				break;
			case 2: // runway 06
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
					aircraftPath = gameObject.AddComponent<Path_TO_Arr_06> ();
				}
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
					aircraftPath = gameObject.AddComponent<Path_TO_Arr_24> ();
				}
				break;
			case 3: // runway 08
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
					aircraftPath = gameObject.AddComponent<Path_TO_Arr_08> ();
				}
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
					aircraftPath = gameObject.AddComponent<Path_TO_Arr_26> ();
				}
				break;
			}
			break;
		
		case Airport.RockyMountain:
			switch (runway) {
			case 1: // runway 21
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
					aircraftPath = gameObject.AddComponent<Path_RM_Arr_21> ();
				}
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
					aircraftPath = gameObject.AddComponent<Path_RM_Arr_03> ();
				}
				break;
			case 2: // runway 12 L
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
					aircraftPath = gameObject.AddComponent<Path_RM_Arr_12L> ();
				}
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
					aircraftPath = gameObject.AddComponent<Path_RM_Arr_30L> ();
				}
				break;
			case 3: // runway 12 R
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
					aircraftPath = gameObject.AddComponent<Path_RM_Arr_12R> ();
				}
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
					aircraftPath = gameObject.AddComponent<Path_RM_Arr_30R> ();
				}
				break;
			}
			break;
		
		case Airport.LaGuardia:
			switch (runway) {
			case 1: // runway 22
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
					aircraftPath = gameObject.AddComponent<Path_LG_Arr_22W> ();
				}
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
					aircraftPath = gameObject.AddComponent<Path_LG_Arr_04W> ();
				}
				break;
			case 2: // runway 31
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
					aircraftPath = gameObject.AddComponent<Path_LG_Arr_31W> ();
				}
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
					aircraftPath = gameObject.AddComponent<Path_LG_Arr_13W> ();
				}
				break;
			}
			break;
		
		case Airport.Vancouver:
			switch (runway) {
			case 1: // runway 09
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
					aircraftPath = gameObject.AddComponent<Path_VH_Arr_09> ();
				}
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
					aircraftPath = gameObject.AddComponent<Path_VH_Arr_27> ();
				}
				break;
			case 2: // runway 17
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
					aircraftPath = gameObject.AddComponent<Path_VH_Arr_17> ();
				}
				if(GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
					aircraftPath = gameObject.AddComponent<Path_VH_Arr_35> ();
				}
				break;
			}
			break;
		}
		// Every new arrival path starts on downwind and announces runwayUsing. The branch below
		// may advance the phase to final.
		flightPhase = FlightPhase.downWind;
		sounds.transmissionQueue(voice, callsign, "will_land", runwayUsing);
		if (flightPhaseAtGoAround != FlightPhase.final) {								// resets path so must apply any runway change restrictions
			float dx = aircraftPath.final3.x - gameObject.transform.position.x;
			float dz = aircraftPath.final3.z - gameObject.transform.position.z;
			// Atan2 of dx over dz, multiplied by about 57.3 degrees per radian, gives a bearing
			// measured like heading: 0 toward +z, 90 toward +x.
			float angleToFinal3 = Mathf.Atan2 (dx, dz) * 57.3f;
			float aircraftAngle = aircraftPath.fixDegrees (angleToFinal3);
			// Compares the bearing to final3 with the runway alignment. For a bearing of 100 on a
			// 120 runway the difference is 20, so downwind and base are skipped; 200 gives 80, so
			// only downwind is dropped; 300 gives 180, so the full pattern is kept.
			float alignmentChangeAngle = Mathf.Abs (aircraftAngle - aircraftPath.runwayAlignment);
			List<Waypoint> tempList = new List<Waypoint>();
			print ("runway change angle is " + alignmentChangeAngle);

			if (alignmentChangeAngle < 45 || alignmentChangeAngle > 315) {														// within 45 degrees, skip downWind and baseLeg
				turningSteeplyForRunwayChange = true;
				flightPhase = FlightPhase.final;
				// The kept waypoints are copied into a new list, which then replaces the path's
				// list. The old list is cleared and no longer held by the path.
				for (int i = 0; i < aircraftPath.waypointList.Count; i++) {
					if (aircraftPath.waypointList [i].name != "ld" && aircraftPath.waypointList [i].name != "rd" && aircraftPath.waypointList [i].name != "lb" && aircraftPath.waypointList [i].name != "rb") {
						tempList.Add (aircraftPath.waypointList [i]);
					}
				}
				aircraftPath.waypointList.Clear ();
				aircraftPath.waypointList = tempList;
			}
				else if (alignmentChangeAngle < 90 || alignmentChangeAngle > 270) {												// within 90 degrees, skip downWind and start at baseLeg
					turningSteeplyForRunwayChange = true;
					flightPhase = FlightPhase.final;
					for (int i = 0; i < aircraftPath.waypointList.Count; i++) {
						if (aircraftPath.waypointList [i].name != "ld" && aircraftPath.waypointList [i].name != "rd") {
							tempList.Add (aircraftPath.waypointList [i]);
						}
					}
					aircraftPath.waypointList.Clear ();
					aircraftPath.waypointList = tempList;
					print ("runway change, new path:  next point is " + aircraftPath.waypointList[0].name);
				}		
		}		
	}
	
	/// <summary>
	/// Moves in world space by cos(heading-90) on x and sin(90-heading) on z, which equal
	/// sin(heading) and cos(heading). Heading 90 at speed 160 therefore moves 160 units per second
	/// along +x, and pitch or bank never bend the ground track.
	/// </summary>
	void moveForward () {
		transform.Translate(Mathf.Cos((-90.0f + heading) * Mathf.Deg2Rad) * speed * Time.deltaTime, 0.0f, Mathf.Sin((90.0f - heading) * Mathf.Deg2Rad) * speed * Time.deltaTime, Space.World);
	}
	
	/// <summary>
	/// Each phase picks a pitch target; ground phases set pitch straight to level instead. The code
	/// then eases toward the target at 2 degrees per second, snaps within 0.6, and clamps stray
	/// values back into a window near level. The raw comparisons do not wrap around 0 and 360; the
	/// clamp at 3 degrees catches values that cross to the nose-down side.
	/// </summary>
	void adjustPitch () {
		switch (flightPhase) {
			case FlightPhase.downWind:
				pitchAssigned = 355.0f;
				if (speedAssigned < normalSpeed) {
					pitchAssigned = 353.0f;
				}
				if (transform.position.y < altitudeAssigned) {
					pitchAssigned = 342.0f;
				}		
				break;
			case FlightPhase.baseLeg:
			case FlightPhase.final:
				pitchAssigned = 355.0f;
				if (speedAssigned < normalSpeed) {
					pitchAssigned = 352.0f;
				}		
				break;
			case FlightPhase.flare:
				pitchAssigned = 352.0f;
				break;
			case FlightPhase.landingRoll:
				pitchAssigned = 359.4f;
				break;
			case FlightPhase.taxiIn:
			case FlightPhase.loading:
			case FlightPhase.requestingTaxi:
			case FlightPhase.taxiOut:
			case FlightPhase.pastHoldLine:
			case FlightPhase.takeoff:
			case FlightPhase.taxiShort:
				transform.localEulerAngles = new Vector3(360.0f, transform.localEulerAngles.y, transform.localEulerAngles.z);
				break;
			case FlightPhase.rotate:
			case FlightPhase.climbout:
				pitchAssigned = 337.0f;
				break;
			case FlightPhase.goAround:
			case FlightPhase.runwayChange:
				pitchAssigned = 342.0f;
				break;
		}

		if (transform.localEulerAngles.x < pitchAssigned) {
			transform.Rotate (2.0f * Time.deltaTime, 0, 0);
		}
		if (transform.localEulerAngles.x > pitchAssigned) {
			transform.Rotate (-2.0f * Time.deltaTime, 0, 0);
		}
		if (Mathf.Abs(transform.localEulerAngles.x - pitchAssigned) < 0.6f) {
			transform.localEulerAngles = new Vector3(pitchAssigned, transform.localEulerAngles.y, transform.localEulerAngles.z);
		}
		// out of whack	pitch overcorrection
		if(transform.localEulerAngles.x < 336f) {
			if(transform.localEulerAngles.x > 180f) {
				transform.localEulerAngles = new Vector3(340f, transform.localEulerAngles.y, transform.localEulerAngles.z);
			}
		}
		if(transform.localEulerAngles.x > 3.0f) {
			if(transform.localEulerAngles.x < 180f) {
				transform.localEulerAngles = new Vector3(359.4f, transform.localEulerAngles.y, transform.localEulerAngles.z);
			}
		}
		// On downwind below the assigned altitude, with the nose less than 18 degrees up, an extra
		// nose-up rotation of 10 degrees per second is added on top of the eased step.
		if (transform.localEulerAngles.x > 342f || transform.localEulerAngles.x < 180f) {
			if (flightPhase == FlightPhase.downWind) {
				if (transform.position.y < altitudeAssigned) {
					transform.Rotate (-10.0f * Time.deltaTime, 0, 0);
				}
			}
		}
		
	}

	/// <summary>
	/// The early return at exactly field elevation leaves the current bank angle as it is. Reaching
	/// within 1 degree of headingAssigned snaps the yaw, stops the yaw rate and levels the wings.
	/// </summary>
	void adjustBank () {
		if (flightPhase == FlightPhase.flare) {
			return;
		}
		if (transform.position.y == elevation) {
			bankAssigned = 0.0f;
			return;
		}
		
		if (Mathf.Abs (transform.localEulerAngles.y - headingAssigned) < 1.0f) {
			bankAssigned = 0.0f;
			currentYRotationSpeed = 0.0f;
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, headingAssigned, transform.localEulerAngles.z);
		}
		
		// fix permanent bank on final turn bug
		if (Mathf.Abs (transform.localEulerAngles.z - bankAssigned) < 1.0f) {
			return;
		}
		// Rolls 12 degrees per second the short way round the circle. From a bank of 10 toward
		// 330, the target is not within the next 180 degrees, so it rolls negative through 0. From
		// 350 toward 30, the target is below 170, so it rolls positive through 360.
		if (transform.localEulerAngles.z <= 180.0f) {
			if (bankAssigned > transform.localEulerAngles.z && bankAssigned <= transform.localEulerAngles.z + 180.0f) {
				transform.Rotate (0, 0, 12.0f * Time.deltaTime);
			}
			else {
				transform.Rotate (0, 0, -12.0f * Time.deltaTime);
			}
		}
		else if (transform.localEulerAngles.z > 180.0f) {
			if (bankAssigned > transform.localEulerAngles.z || bankAssigned < transform.localEulerAngles.z - 180.0f) {
				transform.Rotate (0, 0, 12.0f * Time.deltaTime);
			}
			else {
				transform.Rotate (0, 0, -12.0f * Time.deltaTime);
			}
		}
	}

	/// <summary>
	/// Below 100 units high the turn stops within 1 degree of the target; the over-359 test covers
	/// targets just across 0 and 360. Airborne aircraft are instead stopped by the snap in
	/// adjustBank, which runs first.
	/// </summary>
	void adjustHeading (){
		if(transform.position.y < 100.0f) {
			if (Mathf.Abs (headingAssigned - transform.localEulerAngles.y) < 1.0f ||
			    Mathf.Abs (headingAssigned - transform.localEulerAngles.y) > 359.0f) {
				return;
			}
		}
		switch (flightPhase) {
			case FlightPhase.downWind:
			case FlightPhase.climbout:
			case FlightPhase.goAround:
			case FlightPhase.runwayChange:
				// Airborne turn rates scale with speed: at 160 the downwind limit is 12 degrees
				// per second, reached in 1.5 seconds at a ramp of 8 per second squared. At 120 the
				// limit is 9.
				turnSpeed = 12.0f * (speed / 160.0f);
				maxYRotationSpeed = 8.0f;	
				break;
			case FlightPhase.baseLeg:
			case FlightPhase.final:
			case FlightPhase.flare:
			case FlightPhase.landingRoll:
				turnSpeed = 20.0f * (speed / 160.0f);
				maxYRotationSpeed = 8.0f;	
				break;
			case FlightPhase.taxiIn:
			case FlightPhase.loading:
			case FlightPhase.requestingTaxi:
			case FlightPhase.taxiOut:
			case FlightPhase.pastHoldLine:
			case FlightPhase.takeoff:
			case FlightPhase.taxiShort:
				turnSpeed = 20.0f;
				if(immediateTakeoffAssigned == true) {
					turnSpeed = 28.0f;
				}
				maxYRotationSpeed = 80.0f;	
				break;
		}
		// A runway change that skipped part of the pattern turns at 50 degrees per second at 160,
		// with a fast ramp. touchdown clears this flag.
		if(turningSteeplyForRunwayChange == true && airborne == true) {
			turnSpeed = 50.0f * (speed / 160.0f);
			maxYRotationSpeed = 80.0f;
		}
		// The same short-way test as in adjustBank picks the turn direction. A turn with rising
		// yaw asks for bank 330, and one with falling yaw asks for 30. The yaw rate is ramped
		// rather than set, so reversing a turn first slows the old one.
		if (transform.localEulerAngles.y <= 180.0f) {
			if (headingAssigned > transform.localEulerAngles.y && 
			    headingAssigned <= transform.localEulerAngles.y + 180.0f) {
				currentYRotationSpeed += maxYRotationSpeed * Time.deltaTime;
				if (currentYRotationSpeed > turnSpeed) {
					currentYRotationSpeed = turnSpeed;
				}
				transform.Rotate (0, currentYRotationSpeed * Time.deltaTime, 0);
				bankAssigned = 330.0f;
				
			} else {
				currentYRotationSpeed -= maxYRotationSpeed * Time.deltaTime;
				if (currentYRotationSpeed < -turnSpeed) {
					currentYRotationSpeed = -turnSpeed;
				}
				transform.Rotate (0, currentYRotationSpeed * Time.deltaTime, 0);
				bankAssigned = 30.0f;
			}
		
		} else if (transform.localEulerAngles.y > 180.0f) {
			if (headingAssigned > transform.localEulerAngles.y || 
			    headingAssigned < transform.localEulerAngles.y - 180.0f) {
				currentYRotationSpeed += maxYRotationSpeed * Time.deltaTime;
				if (currentYRotationSpeed > turnSpeed) {
					currentYRotationSpeed = turnSpeed;
				}
				transform.Rotate (0, currentYRotationSpeed * Time.deltaTime, 0);
				bankAssigned = 330.0f;
				
			} else {
				currentYRotationSpeed -= maxYRotationSpeed * Time.deltaTime;
				if (currentYRotationSpeed < -turnSpeed) {
					currentYRotationSpeed = -turnSpeed;
				}
				transform.Rotate (0, currentYRotationSpeed * Time.deltaTime, 0);
				bankAssigned = 30.0f;
			}
		}
		heading = transform.localEulerAngles.y;
		if (heading > 360.0f) {
			heading -= 360.0f;
		}
		if (heading < 0.0f) {
			heading += 360.0f;
		}		
	}

	/// <summary>
	/// During the flare and landing roll, the target falls in a straight line with distance to the
	/// exit: thresholdCrossingSpeed at the recorded deceleration distance, down to 20 at the exit.
	/// Crossing at 140 and halfway there gives 120 times 0.5 plus 20, which is 80, or 112 when
	/// expediting. Speed is cut straight to any lower target; otherwise it eases at
	/// accelerationRate or decelerationRate.
	/// </summary>
	void adjustSpeed () {
		if (flightPhase == FlightPhase.landingRoll || flightPhase == FlightPhase.flare) {
			if(expeditingOff == false) {
				speedAssigned = (thresholdCrossingSpeed - 20.0f) * (getDistance (aircraftPath.exit) / distanceToExitAtDelayDecelerationPoint) + 20.0f;
			}
			else {
				speedAssigned = ((thresholdCrossingSpeed - 20.0f) * (getDistance (aircraftPath.exit) / distanceToExitAtDelayDecelerationPoint) + 20.0f) * 1.4f;
			}
			if (speed > speedAssigned) {
				speed = speedAssigned;
			}
		}
		// STAY ON SPEED
		if (Mathf.Abs (speed - speedAssigned) < 0.5f) {
			speed = speedAssigned;
			return;
		}
		if (speed < speedAssigned) {
			speed += accelerationRate * Time.deltaTime;
		}
		if (speed > speedAssigned) {
			speed -= decelerationRate * Time.deltaTime;
		}
	}

	/// <summary>
	/// Horizontal distance to the threshold waypoint. It is refreshed only on base and final and is
	/// read by the alternate tag.
	/// </summary>
	public float distanceToThreshold;
	public float thresholdCrossingSpeed = 0f;
	public float distanceToExitAtDelayDecelerationPoint = 0f;
	/// <summary>
	/// Each phase sets altitudeAssigned and shapes verticalSpeed. The common tail snaps to altitude
	/// within 0.5, applies verticalSpeed, and calls touchdown the first frame an airborne aircraft
	/// reaches elevation.
	/// </summary>
	void adjustAltitude () {
		switch (flightPhase) {
			case FlightPhase.downWind:
				altitudeAssigned = 800.0f;
				if(GameManager.airport == Airport.Vancouver) {
					altitudeAssigned = 480.0f;
				}
				if (transform.position.y > altitudeAssigned) {
					verticalSpeed -= 1.5f * Time.deltaTime;
					if (verticalSpeed < descentSpeed) {
						verticalSpeed = descentSpeed;
					}
				}
				if (transform.position.y < altitudeAssigned) {
					verticalSpeed += 1.8f * Time.deltaTime;
					if (verticalSpeed > climbSpeed) {
						verticalSpeed = climbSpeed;
					}
				}
				break;
			case FlightPhase.baseLeg:
			case FlightPhase.final:
				// On base and final, verticalSpeed restarts at -3 every frame, so its ramp barely
				// builds. Tracking comes mainly from the direct 52 units per second shift toward
				// the glide height. With the glideSlope of 0.14545, a distance of 1000 gives about
				// 145 above elevation, plus the 11-unit offset.
				verticalSpeed = -3.0f;
				// intercepted glideslope
				float dx = aircraftPath.threshold.x - gameObject.transform.position.x;
				float dz = aircraftPath.threshold.z - gameObject.transform.position.z;
				distanceToThreshold = Mathf.Sqrt(dx * dx + dz * dz);
					//if large glideslope correction is needed
				float aboveGlideslopeCorrection = 11f;
				float glideHeight = distanceToThreshold * glideSlope + elevation + aboveGlideslopeCorrection;
				Vector3 tempPos = this.transform.position;
				tempPos.y = glideHeight;
				altitudeAssigned = glideHeight;
				if (transform.position.y > altitudeAssigned) {
					transform.Translate (Vector3.down * 52 * Time.deltaTime, Space.World);
					verticalSpeed -= 1.5f * Time.deltaTime;
					if (verticalSpeed < descentSpeed) {
						verticalSpeed = descentSpeed;
					}
				}
				if (transform.position.y < altitudeAssigned) {
					transform.Translate (Vector3.up * 52 * Time.deltaTime, Space.World);
					verticalSpeed += 1.8f * Time.deltaTime;
					if (verticalSpeed > climbSpeed) {
						verticalSpeed = climbSpeed;
					}
				}
				break;
			case FlightPhase.flare:
				verticalSpeed = -6.0f;
				descentSpeed = -6.0f;
				altitudeAssigned = elevation;
				break;
			case FlightPhase.landingRoll:
			case FlightPhase.taxiIn:
			case FlightPhase.loading:
			case FlightPhase.requestingTaxi:
			case FlightPhase.taxiOut:
			case FlightPhase.pastHoldLine:
			case FlightPhase.takeoff:
			case FlightPhase.taxiShort:
				// Every ground phase pins the aircraft to field elevation each frame, so nothing
				// left from flight can lift it.
				verticalSpeed = 0.0f;
				altitudeAssigned = elevation;
				transform.position = new Vector3(transform.position.x, elevation, transform.position.z);
				break;
			case FlightPhase.climbout:
			case FlightPhase.goAround:
			case FlightPhase.runwayChange:
				altitudeAssigned = 800.0f;
				if(GameManager.airport == Airport.Vancouver) {
					altitudeAssigned = 480.0f;
				}
				// Climb phases only ever increase verticalSpeed, up to climbSpeed. The aircraft is
				// held at pattern height by the 0.5-unit snap below, which zeroes the rate on
				// arrival.
				verticalSpeed += 1.5f * Time.deltaTime;
				if (verticalSpeed > climbSpeed) {
					verticalSpeed = climbSpeed;
				}
				break;
		}
		// ON ALT PRECISION
		if (Mathf.Abs (transform.position.y - altitudeAssigned) < 0.5f) {
			transform.position = new Vector3(transform.position.x, altitudeAssigned, transform.position.z);
			verticalSpeed = 0.0f;
		}
		transform.Translate (Vector3.up * verticalSpeed * Time.deltaTime, Space.World);
		// CHECK IF LANDED
		if (airborne) {
			if (transform.position.y <= elevation) {
				touchdown();
			}
		}
	}

	/// <summary>
	/// Runs once per landing, because airborne is cleared here and only resetAircraft sets it back.
	/// The current aircraftScore, lowered by any waiting, is banked at this point.
	/// </summary>
	void touchdown(){
		if (aircraftType != AircraftType.C172F && aircraftType != AircraftType.CL215F && aircraftType != AircraftType.DHC2F && aircraftType != AircraftType.DHC3F && aircraftType != AircraftType.DHC6F){
			sounds.playTouchdown ();
			airportScript.showTireSmoke (transform.position.x, transform.position.z);
		}
		wakeOn ();
		flightPhase = FlightPhase.landingRoll;
		main.refreshPanel (this.gameObject);
		airborne = false;
		descentSpeed = 4.0f;
		altitudeAssigned = elevation;
		transform.position = new Vector3 (transform.position.x, elevation, transform.position.z);
		pitchAssigned = 359.4f;
		airportScript.adjustScore(aircraftScore);
		turningSteeplyForRunwayChange = false;
	}

	/// <summary>
	/// Only the five types listed here use the trails. Their lifetime is kept short at first, then
	/// set to 2 seconds when delayedWakeOn enables both renderers 0.2 seconds later.
	/// </summary>
	public void wakeOn(){
		if (aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || aircraftType == AircraftType.DHC2F || aircraftType == AircraftType.DHC3F || aircraftType == AircraftType.DHC6F) {
			Invoke ("delayedWakeOn", 0.2f);
			trailRenderer1.time = 0.3f;
			trailRenderer2.time = 0.3f;
		}
	}

	/// <summary>
	/// For the same five types, the trails linger with a 1.5-second lifetime for 3 seconds before
	/// delayedWakeOff disables them and restores the 2-second lifetime.
	/// </summary>
	public void wakeOff(){
		if (aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || aircraftType == AircraftType.DHC2F || aircraftType == AircraftType.DHC3F || aircraftType == AircraftType.DHC6F) {
			Invoke ("delayedWakeOff", 3.0f);
			trailRenderer1.time = 1.5f;
			trailRenderer2.time = 1.5f;
		}
	}

	public void delayedWakeOn(){
		if (aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || aircraftType == AircraftType.DHC2F || aircraftType == AircraftType.DHC3F || aircraftType == AircraftType.DHC6F) {
			trailRenderer1.enabled = true;
			trailRenderer2.enabled = true;
			trailRenderer1.time = 2.0f;
			trailRenderer2.time = 2.0f;
		}
	}

	public void delayedWakeOff(){ 
		if (aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || aircraftType == AircraftType.DHC2F || aircraftType == AircraftType.DHC3F || aircraftType == AircraftType.DHC6F) {
			trailRenderer1.enabled = false;
			trailRenderer2.enabled = false;
			trailRenderer1.time = 2.0f;
			trailRenderer2.time = 2.0f;
		}
	}

	/// <summary>
	/// Ends the arrival: the path is dropped, the gate door and height script are toggled, and the
	/// tanker and cargo truck move out. After 15 seconds readyForTaxi brings them back. The gate
	/// must be 1 or more, since all four lists are read at gate - 1.
	/// </summary>
	public void arrivedAtGate(){
		wakeOff ();
		aircraftPath.inactive = true;
		aircraftPath.waypointList.Clear();
		aircraftPath = null;
		aircraftLabelText.text = "UNLOADING";
		flightPhase = FlightPhase.loading;
		main.refreshPanel (this.gameObject);
		Invoke ("readyForTaxi", 15.0f);
		DoorScript doorScript = gateList [gate - 1].transform.FindChild ("PivotArm").GetComponent<DoorScript> ();
		doorScript.ChangeDoorState ();
		GateHeightScript gateHeightScript = gateList [gate - 1].transform.GetComponent<GateHeightScript> ();
		gateHeightScript.gateAngle = gateAngle;
		gateHeightScript.ChangeDoorState ();
		targetPropSpeed = 0.0f;
		parked = true;
		vehicleMotion = tankerList [gate - 1].transform.GetComponent<VehicleMotion> ();
		vehicleMotion.moveOut ();
		vehicleMotion = cargoTruckList [gate - 1].transform.GetComponent<VehicleMotion> ();
		vehicleMotion.moveOut ();
	}
	
	/// <summary>
	/// Moves the aircraft into requestingTaxi, attaches this gate's jeep with a negative wheel
	/// speed, and recalls the tanker and cargo truck. Turning the alternate tag off here restores
	/// full alpha to both tag images, matching the off branch of toggleTag.
	/// </summary>
	public void readyForTaxi(){
		aircraftLabelText.text = "READY";
		aircraftLabel.SetActive (true);
		flightPhase = FlightPhase.requestingTaxi;
		main.refreshPanel (this.gameObject);
		jeepMotion = jeepList [gate - 1].transform.GetComponent<JeepMotion> ();
		jeepMotion.connectVehicle ();
		jeepMotion.aircraft = this;
		jeepMotion.state = "connected";
		jeepMotion.enabled = true;
		jeepMotion.targetJeepWheelSpeed = -300.0f;
		vehicleMotion = tankerList [gate - 1].transform.GetComponent<VehicleMotion> ();
		vehicleMotion.moveBack ();
		vehicleMotion = cargoTruckList [gate - 1].transform.GetComponent<VehicleMotion> ();
		vehicleMotion.moveBack ();
		targetPropSpeed = 1440.0f;
		sounds.transmissionQueue (voice, callsign, "request_taxi", string.Empty);
		if (showAlternateTagInfo == true) {
			showAlternateTagInfo = false;
			aircraftLabel.transform.Find("DataTagPanel/Image").GetComponent<Image>().canvasRenderer.SetAlpha(1.0f);
			aircraftLabel.transform.Find("DataTagPanel/Image (1)").GetComponent<Image>().canvasRenderer.SetAlpha(1.0f);
		}
	}

	/// <summary>
	/// Calls Start only if Unity has not yet run it, so the fetched references exist before the
	/// radar is touched. It puts every flag, speed and instruction back to arrival defaults. It
	/// does not change flightPhase, aircraftPath, position or descentSpeed.
	/// </summary>
	public void resetAircraft(){
		if (initializeAircraft == false) {
			Start ();
		}
		showAlternateTagInfo = false;
		taxiSpeed = 20.0f;
		turnSpeed = 20.0f;
		immediateTakeoffAssigned = false;
		aircraftRadar.SetActive (true);
		arrivalOrDeparture = ArrivalOrDeparture.arrival;
		instruction = Instruction.holdShort;
		changingRunways = false;
		pushback = false;
		parked = false;
		speed = normalSpeed;
		speedAssigned = normalSpeed;
		speedAdjustment = SpeedAdjustment.normal;
		decelerationRate = normalDecelerationRate;
		airborne = true;
		stopForTraffic = -1;
		holdingAircraft = -1;
		givingWay = false;
		crashed = false;
		gate = 0;
		expeditingOff = false;
		turningSteeplyForRunwayChange = false;
		flightPhaseAtGoAround = FlightPhase.climbout;
		wakeOff ();
	}
	
	// aircraft flying off the radar screen
	public void removeExpiredAircraft(){
		print ("removeExpiredAircraft()");
		aircraftLabel.SetActive (false);
		if(main.aircraftWithActiveCamera != null) {
			if(transform.Find ("PilotCam").GetComponent<Camera> ().enabled == true){
				transform.Find ("PilotCam").GetComponent<Camera> ().enabled = false;
				main.aircraftWithActiveCamera = null;
				if(airportScript.cam1.enabled==false && airportScript.cam2.enabled==false && airportScript.cam3.enabled==false){
					airportScript.toggleCameras(4);
				}
			}
		}
		gate = 0;
		apron = 1;
		// The path component is marked inactive and emptied, then only the reference is dropped;
		// the component itself stays on the object.
		if (aircraftPath != null) {
			aircraftPath.inactive = true;
			aircraftPath.waypointList.Clear ();
		}
		gameObject.SetActive (false);
		aircraftScore = 1000.0f;
		aircraftPath = null;
	}

	public void killSounds(){
		if (audioSource != null) {
			audioSource.volume = 0.0f;
		}
	}

	/// <summary>
	/// Horizontal distance only; y is ignored. adjustSpeed uses it for the rollout toward the exit
	/// waypoint.
	/// </summary>
	public float getDistance(Waypoint waypoint) {
		float dx = waypoint.x - gameObject.transform.position.x;
		float dz = waypoint.z - gameObject.transform.position.z;
		float distance = Mathf.Sqrt (dx * dx + dz * dz);
		return distance;
	}

	/// <summary>
	/// Flips the alternate tag. Its two background images go transparent while alternate info shows
	/// and return to full alpha when it is off.
	/// </summary>
	public void toggleTag() {
		if (showAlternateTagInfo == true) {
			showAlternateTagInfo = false;
			aircraftLabel.transform.Find("DataTagPanel/Image").GetComponent<Image>().canvasRenderer.SetAlpha(1.0f);
			aircraftLabel.transform.Find("DataTagPanel/Image (1)").GetComponent<Image>().canvasRenderer.SetAlpha(1.0f);
		}
		else {
			showAlternateTagInfo = true;
			aircraftLabel.transform.Find("DataTagPanel/Image").GetComponent<Image>().canvasRenderer.SetAlpha(0f);
			aircraftLabel.transform.Find("DataTagPanel/Image (1)").GetComponent<Image>().canvasRenderer.SetAlpha(0.0f);
		}
	}

	/// <summary>
	/// From normal, this jumps speedAssigned to 200 with the steep deceleration of 14. From slower,
	/// it returns to 160 and 7. The second if cannot fire after the first, because the first leaves
	/// the state at faster.
	/// </summary>
	public void assignedFaster(){
		if (speedAdjustment == SpeedAdjustment.faster) {
			return;
		}
		if (speedAdjustment == SpeedAdjustment.normal) {
			speedAssigned = maxSpeed;
			decelerationRate = maxDecelerationRate;
			speedAdjustment = SpeedAdjustment.faster;
		}
		if (speedAdjustment == SpeedAdjustment.slower) {
			speedAssigned = normalSpeed;
			decelerationRate = normalDecelerationRate;
			speedAdjustment = SpeedAdjustment.normal;
		}
		sounds.transmissionQueue(voice, callsign, "speed_up", string.Empty);
	}
	
	/// <summary>
	/// Mirror of assignedFaster: from normal, the target drops to 120 with the gentle deceleration
	/// of 5; from faster, it returns to 160 and 7.
	/// </summary>
	public void assignedSlower(){
		if (speedAdjustment == SpeedAdjustment.slower) {
			return;
		}
		if (speedAdjustment == SpeedAdjustment.normal) {
			speedAssigned = minSpeed;
			decelerationRate = minDecelerationRate;
			speedAdjustment = SpeedAdjustment.slower;
		}
		if (speedAdjustment == SpeedAdjustment.faster) {
			speedAssigned = normalSpeed;
			decelerationRate = normalDecelerationRate;
			speedAdjustment = SpeedAdjustment.normal;
		}
		sounds.transmissionQueue(voice, callsign, "slow_down", string.Empty);
	}
	
	/// <summary>
	/// Resets taxi and turn speeds for a hold-short clearance. Only the five small types get a new
	/// speedAssigned here, 8; others keep their current target.
	/// </summary>
	public void holdShortRunway(){
		instruction = Instruction.holdShort;
		sounds.transmissionQueue(voice, callsign, "hold_short", runwayUsing);
		taxiSpeed = 20.0f;
		turnSpeed = 20.0f;
		if (aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || aircraftType == AircraftType.DHC2F || aircraftType == AircraftType.DHC3F || aircraftType == AircraftType.DHC6F) {
			taxiSpeed = 8.0f;
			speedAssigned = 8.0f;
			turnSpeed = 8.0f;
		}
		immediateTakeoffAssigned = false;
	}	
	
	public void holdForOtherRunway(){
		instruction = Instruction.holdShort;
		sounds.transmissionQueue(voice, callsign, "hold_short", runwayCrossing);
	}
	
	/// <summary>
	/// speedAssigned is only changed when not pushing back, because a pushback relies on its own
	/// negative target.
	/// </summary>
	public void crossRunway(){
		instruction = Instruction.cross;
		sounds.transmissionQueue(voice, callsign, "cross", runwayCrossing);
		if (pushback == false) {
			if (aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || aircraftType == AircraftType.DHC2F || aircraftType == AircraftType.DHC3F || aircraftType == AircraftType.DHC6F) {
				taxiSpeed = 8.0f;
				speedAssigned = 8.0f;
				turnSpeed = 8.0f;
			}
			speedAssigned = taxiSpeed;
		}
	}	
	
	/// <summary>
	/// A repeated line-up command returns early, so no duplicate radio call is queued.
	/// </summary>
	public void lineUp(){
		if (instruction == Instruction.lineUp) {
			return;
		}
		instruction = Instruction.lineUp;
		sounds.transmissionQueue(voice, callsign, "line_up", runwayUsing);
		taxiSpeed = 20.0f;
		turnSpeed = 20.0f;
		if (aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || aircraftType == AircraftType.DHC2F || aircraftType == AircraftType.DHC3F || aircraftType == AircraftType.DHC6F) {
			taxiSpeed = 8.0f;
			speedAssigned = 8.0f;
			turnSpeed = 8.0f;
		}
		immediateTakeoffAssigned = false;
		if (pushback == false) {
			speedAssigned = taxiSpeed;
		}
	}	
	
	/// <summary>
	/// Normal takeoff clearance: taxi at 20 (8 for the small types) and clear the immediate flag so
	/// ground turns fall back to 20.
	/// </summary>
	public void takeoff(){
		print ("takeoff()");
		instruction = Instruction.takeoff;
		sounds.transmissionQueue(voice, callsign, "cleared_for_takeoff", runwayUsing);
		taxiSpeed = 20.0f;
		turnSpeed = 20.0f;
		if (aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || aircraftType == AircraftType.DHC2F || aircraftType == AircraftType.DHC3F || aircraftType == AircraftType.DHC6F) {
			taxiSpeed = 8.0f;
			speedAssigned = 8.0f;
			turnSpeed = 8.0f;
		}
		immediateTakeoffAssigned = false;
		if (pushback == false) {
			speedAssigned = taxiSpeed;
		}
	}
	
	/// <summary>
	/// Same as takeoff but faster: taxi and turn at 28, or 11 for the small types, and set the flag
	/// that adjustHeading reads for ground turns.
	/// </summary>
	public void immediateTakeoff(){
		print ("immediateTakeoff()");
		instruction = Instruction.takeoff;
		sounds.transmissionQueue(voice, callsign, "cleared_immediate_takeoff", runwayUsing);
		taxiSpeed = 28.0f;
		turnSpeed = 28.0f;
		if (aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || aircraftType == AircraftType.DHC2F || aircraftType == AircraftType.DHC3F || aircraftType == AircraftType.DHC6F) {
			taxiSpeed = 11.0f;
			speedAssigned = 11.0f;
			turnSpeed = 11.0f;
		}
		immediateTakeoffAssigned = true;
		if (pushback == false) {
			speedAssigned = taxiSpeed;
		}
	}

	/// <summary>
	/// Changes only the base-leg waypoints, both the normal and final versions, in place on the
	/// current path, so the remaining approach moves without replacing the path. Each call passes
	/// in the current coordinates, so repeated calls compound the helpers' adjustment.
	/// </summary>
	public void extendApproach(){
		// modify all approach waypoint positions
		// adjust x ; negative is world-to-left	(open on left)	; positive is world-to-right (open on right)
		aircraftPath.lb.x = AdjustPositionByAngle.adjustWaypointX (aircraftPath.lb.x, aircraftPath.runwayAlignment);
		aircraftPath.finalLb.x = AdjustPositionByAngle.adjustWaypointX (aircraftPath.finalLb.x, aircraftPath.runwayAlignment);
		aircraftPath.rb.x = AdjustPositionByAngle.adjustWaypointX (aircraftPath.rb.x, aircraftPath.runwayAlignment);
		aircraftPath.finalRb.x = AdjustPositionByAngle.adjustWaypointX (aircraftPath.finalRb.x, aircraftPath.runwayAlignment);
		// adjust z ; negative is world-downwards	(open toward bottom) 	; positive is world-upwards (open toward top)
		aircraftPath.lb.z = AdjustPositionByAngle.adjustWaypointZ (aircraftPath.lb.z, aircraftPath.runwayAlignment);
		aircraftPath.finalLb.z = AdjustPositionByAngle.adjustWaypointZ (aircraftPath.finalLb.z, aircraftPath.runwayAlignment);
		aircraftPath.rb.z = AdjustPositionByAngle.adjustWaypointZ (aircraftPath.rb.z, aircraftPath.runwayAlignment);
		aircraftPath.finalRb.z = AdjustPositionByAngle.adjustWaypointZ (aircraftPath.finalRb.z, aircraftPath.runwayAlignment);
		sounds.transmissionQueue(voice, callsign, "roger", string.Empty);
	}

	/// <summary>
	/// Swaps the arrival path for the go-around path matching its path name. If the name matches no
	/// case, the old path stays while the phase still becomes goAround. Speed is reset at once to
	/// normal, not eased, and the sanity slider takes a fixed 0.1 penalty.
	/// </summary>
	public void assignedGoAround(){ // GO AROUND REQUESTED
		if (flightPhase == FlightPhase.flare) { // in case user sent too late on final, ignore
			return;
		}
		flightPhaseAtGoAround = flightPhase;		// holds phase at time of go around
		flightPhase = FlightPhase.goAround;
		print ("goAroundAssigned, airport is " + GameManager.airport + " path " + aircraftPath.path);
		switch (GameManager.airport) {
		case Airport.KingstonJamaica:
			switch(aircraftPath.path) {
			case "Arr_30_N":
			case "Arr_30_S":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_KJ_GoAround_30>();
				break;
			case "Arr_12_N":
			case "Arr_12_S":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_KJ_GoAround_12>();
				break;
			}
		break;
		
		case Airport.TorontoIsland:
			switch(aircraftPath.path) {
			case "Arr_15":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_TO_GoAround_15>();
				break;
			case "Arr_06":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_TO_GoAround_06>();
				break;
			case "Arr_08":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_TO_GoAround_08>();
				break;				
			case "Arr_33":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_TO_GoAround_33>();
				break;
			case "Arr_24":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_TO_GoAround_24>();
				break;
			case "Arr_26":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_TO_GoAround_26>();
				break;
			}
			break;
		
		case Airport.RockyMountain:
			switch(aircraftPath.path) {
			case "Arr_21":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_RM_GoAround_21>();
				break;
			case "Arr_03":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_RM_GoAround_03>();
				break;
			case "Arr_12L":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_RM_GoAround_12L>();
				break;
			case "Arr_12R":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_RM_GoAround_12R>();
				break;				
			case "Arr_30L":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_RM_GoAround_30L>();
				break;
			case "Arr_30R":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_RM_GoAround_30R>();
				break;
			}
			break;
		
		case Airport.LaGuardia:
			switch(aircraftPath.path) {
			case "Arr_22_E":
			case "Arr_22_W":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_LG_GoAround_22>();
				break;
			case "Arr_04_E":
			case "Arr_04_W":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_LG_GoAround_04>();
				break;
			case "Arr_13_E":
			case "Arr_13_W":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_LG_GoAround_13>();
				break;				
			case "Arr_31_E":
			case "Arr_31_W":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_LG_GoAround_31>();
				break;
			}
			break;
		
		case Airport.Vancouver:
			switch(aircraftPath.path) {
			case "Arr_09":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_VH_GoAround_09>();
				break;
			case "Arr_27":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_VH_GoAround_27>();
				break;
			case "Arr_17":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_VH_GoAround_17>();
				break;				
			case "Arr_35":
				aircraftPath.inactive = true;
				aircraftPath.waypointList.Clear();
				aircraftPath = null;
				aircraftPath = gameObject.AddComponent<Path_VH_GoAround_35>();
				break;
			}
			break;
		}
		speed = normalSpeed;
		speedAssigned = normalSpeed;
		speedAdjustment = SpeedAdjustment.normal;
		airportScript.adjustSanitySlider(-0.1f);
		sounds.transmissionQueue(voice, callsign, "going_around", string.Empty);
	}
	
	/// <summary>
	/// Only the first call raises speed by 20 percent; later calls repeat the radio message only.
	/// While the flag is set, adjustSpeed multiplies the rollout target by 1.4.
	/// </summary>
	public void expediteOff() {
		print ("expediteOff(): expeditingOff = " + expeditingOff);
		if(expeditingOff == false) {
			expeditingOff = true;
			speed = speed * 1.2f;
		}
		sounds.transmissionQueue(voice, callsign, "expedite_off", runwayUsing);
	}

	/// <summary>
	/// For the seven types that turn without pushback, the gate is freed 10 seconds later through
	/// Invoke. All other types free it at once.
	/// </summary>
	public void makeGateAvailable() {
		if(aircraftType == AircraftType.DH8
		   || aircraftType == AircraftType.C172F
		   || aircraftType == AircraftType.CL215F
		   || aircraftType == AircraftType.DH8C
		   || aircraftType == AircraftType.DHC2F
		   || aircraftType == AircraftType.DHC3F
		   || aircraftType == AircraftType.DHC6F) {
			Invoke ("makeGateAvailableAfterDelay", 10f);
		}
		else{
			GateManager.makeGateAvailable(gameObject);
		}
	}

	public void makeGateAvailableAfterDelay(){
		GateManager.makeGateAvailable (gameObject);
	}
	
	public void assignAvailableGate() {
		GateManager.assignAvailableGate(gameObject);
	}

	/// <summary>
	/// Types that push back get the departure path and a target of -10, so adjustSpeed decelerates
	/// through zero and moveForward moves them backward. The other seven types turn on the spot
	/// through noPushbackTurn instead. Any label-on-click tag is hidden and the panel is closed
	/// first.
	/// </summary>
	public void assignTaxi (int dr){ // For push back or Turn & Go. For regular taxi, see aircraftPath script : "aircraft.instruction = Instruction.holdShort;"
		wakeOn ();
		pushback = true;
		parked = false;
		departureRunway = dr;
		instruction = Instruction.holdShort;
		if (GameManager.aircraftLabelSetting == AicraftLabelSetting.clickOn) {
			aircraftLabel.SetActive (false);
		}
		main.closeAircraftPanel ();

		if (aircraftType != AircraftType.DH8 && aircraftType != AircraftType.C172F && aircraftType != AircraftType.CL215F && 
		aircraftType != AircraftType.DH8C && aircraftType != AircraftType.DHC2F && aircraftType != AircraftType.DHC3F && aircraftType != AircraftType.DHC6F) {
			SetAircraftProperties.setDeparturePath (this);
			aircraftPath.setFlightPhase ();
			speedAssigned = -10.0f;		// for pushback
		}
		arrivalOrDeparture = ArrivalOrDeparture.departure;
		// open gate door
		DoorScript doorScript = gateList[gate - 1].transform.FindChild("PivotArm").GetComponent<DoorScript>();
		doorScript.ChangeDoorState();
		GateHeightScript gateHeightScript = gateList[gate-1].transform.GetComponent<GateHeightScript>();
		gateHeightScript.gateAngle = 0.0f;
		gateHeightScript.ChangeDoorState();
		targetPropSpeed = 1440.0f;
		// DH8 types get a tiny negative target so they nearly hold still during the 8-second turn.
		// The small types already have 8 assigned, so they roll forward while turning.
		if (aircraftType == AircraftType.DH8 || aircraftType == AircraftType.DH8C) {
			speedAssigned = -0.02f;
			noPushbackTurn ();
		}
		if (aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || aircraftType == AircraftType.DHC2F || 
		    aircraftType == AircraftType.DHC3F || aircraftType == AircraftType.DHC6F) {
			speedAssigned = 8.0f;
			taxiSpeed = 8.0f;
			turnSpeed = 8.0f;
			noPushbackTurn ();
		}
		if (aircraftType == AircraftType.DH8 || aircraftType == AircraftType.C172F || aircraftType == AircraftType.CL215F || 
		aircraftType == AircraftType.DH8C || aircraftType == AircraftType.DHC2F || aircraftType == AircraftType.DHC3F || 
		    aircraftType == AircraftType.DHC6F) {
			sounds.transmissionQueue(voice, callsign, "roger", string.Empty);
		} else {
			sounds.transmissionQueue(voice, callsign, "on_the_pushback", string.Empty);
		}
		wakeOn();
	}
	
	/// <summary>
	/// Clears pushback, loads the departure path and reverses the assigned heading, wrapping past
	/// 360: a heading of 270 becomes 90. A small starting speed is set, and after 8 seconds
	/// noPushbackTaxi sets taxi speed and tells the path the pushback is complete.
	/// </summary>
	void noPushbackTurn(){
		pushback = false;
		SetAircraftProperties.setDeparturePath (this);
		aircraftPath.setFlightPhase ();
		headingAssigned += 180.0f;						// aircraft starts backwards
		if (headingAssigned > 360.0f) {
			headingAssigned -= 360.0f;
		}
		speed = 0.2f;
		Invoke ("noPushbackTaxi", 8.0f);
	}
	
	void noPushbackTaxi(){
		speedAssigned = taxiSpeed;
		aircraftPath.pushbackComplete ();
	}

}
