/*
 * Runs the tower-view user interface for one airport scene: it loads saved settings into
 * GameManager, hides the per-phase command panels, and shows the one matching the clicked
 * aircraft's flight phase. openAircraftPanel and closeAircraftPanel share the
 * aircraftWithOpenPanel and panelIsOpen state. Update's keyboard shortcuts and refreshPanel both
 * act only through that shared state. Closing hides every panel at once but clears panelIsOpen
 * only 0.125 seconds later, so opens during that window are refused. refreshPanel relies on this
 * by closing and then reopening the same aircraft after the same delay.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using EnumLists;
using DigitalRuby.RainMaker;

/// <summary>
/// Scene-level controller, reachable from other scripts through the static instance property set in
/// Awake.
/// </summary>
public class Main : MonoBehaviour {

    /// <summary>
    /// Stays unset by any code in this class.
    /// </summary>
    public AirportScript activeAirport;
    public Airport airport;
    /// <summary>
    /// Aircraft whose command panel is showing, or null when none is; Update ignores every shortcut
    /// key while this is null.
    /// </summary>
    public Aircraft aircraftWithOpenPanel;
    /// <summary>
    /// Holds the aircraft between refreshPanel and refreshPanelAfterDelay, because a method called
    /// by Invoke takes no arguments.
    /// </summary>
    public GameObject aircraftWithPanelToBeRefreshed;
    /// <summary>
    /// Not read or written anywhere in this class; the OnApplicationPause parameter of the same
    /// name hides it inside that method.
    /// </summary>
    public bool pauseState;
    /// <summary>
    /// Static, so the value loaded in Start is shared by every script that reads Main.controlRoom.
    /// </summary>
    public static ControlRoom controlRoom;
    [NonSerialized]
    public GameObject aircraftWithActiveCamera;
    /// <summary>
    /// Neither read nor written by any method in this class.
    /// </summary>
    public bool rememberIfTagsWereOnBeforePilotCam = true;
    /// <summary>
    /// NonSerialized keeps an Inspector value from replacing the initializer, so only this default
    /// and Awake decide the start value.
    /// </summary>
    [NonSerialized]
    public float rememberCam1RadarY = 90;
    [NonSerialized]
    public float rememberCam2RadarY = 325;
    public bool aircraftTags;
	/// <summary>
	/// Each panel field is filled in Start by a GameObject.Find on a scene object of the same name,
	/// so any value set in the Inspector is replaced.
	/// </summary>
	public GameObject Panel_Inbound;
	public GameObject Panel_FinalApproach;
	public GameObject Panel_GoAround;
	public GameObject Panel_RunwayChange;
    public GameObject Panel_LandingRoll;
    public GameObject Panel_TaxiIn;
    public GameObject Panel_Loading;
    public GameObject Panel_RequestingTaxi;
	public GameObject Panel_TaxiOut;
	public GameObject Panel_TaxiShort;
	public GameObject Panel_PastHoldLine;
	public GameObject Panel_Takeoff;
	public GameObject Panel_Climbout;
	/// <summary>
	/// Set on open; cleared only by the delayed setPanelIsOpenFalse, so it stays true for 0.125
	/// seconds after a close.
	/// </summary>
	public bool panelIsOpen;
    /// <summary>
    /// Scratch reference reused by every case in openAircraftPanel to write the aircraft's
    /// panelContent into the active panel's text.
    /// </summary>
    private Text tempText;
    public float fieldElevation;
    public RainScript rain;
    public Light sun;
    public bool settingsWindowActive;
    public bool cameraDrawerActive;

    /// <summary>
    /// A second Main that runs Awake replaces the earlier one here.
    /// </summary>
    public static Main instance { private set; get; }

	private void OnApplicationPause (bool pauseState)
	{
    }

	/// <summary>
	/// Picks the two radar camera heights for the airport chosen in GameManager. Toronto Island
	/// uses 110 and 80; the other four listed airports use 90 and 325. Any airport not listed keeps
	/// the field defaults, which are also 90 and 325.
	/// </summary>
	void Awake () 
    {
        instance = this;

        if (GameManager.airport == Airport.KingstonJamaica) {
            rememberCam1RadarY = 90;
            rememberCam2RadarY = 325;

        }
        else if (GameManager.airport == Airport.TorontoIsland) {
            rememberCam1RadarY = 110;
            rememberCam2RadarY = 80;
        }
        else if (GameManager.airport == Airport.RockyMountain) {
            rememberCam1RadarY = 90;
            rememberCam2RadarY = 325;
        }
        else if (GameManager.airport == Airport.LaGuardia) {
            rememberCam1RadarY = 90;
            rememberCam2RadarY = 325;
        }
        else if (GameManager.airport == Airport.Vancouver) {
            rememberCam1RadarY = 90;
            rememberCam2RadarY = 325;
        }
	}
			
	/// <summary>
	/// Keyboard shortcuts for the aircraft whose panel is open. Every handled key closes the panel,
	/// even when the aircraft's phase does not allow the command and nothing is issued.
	/// </summary>
	void Update ()
    {
        if (aircraftWithOpenPanel == null) { return; }

		// Takeoff is issued only while taxiing out or past the hold line.
		if (Input.GetKeyUp("t"))
		{
            if (aircraftWithOpenPanel.flightPhase == FlightPhase.taxiOut || aircraftWithOpenPanel.flightPhase == FlightPhase.pastHoldLine) {
                aircraftWithOpenPanel.takeoff();
            }
            closeAircraftPanel();
		}
		
		if (Input.GetKeyUp("l"))
		{
            if (aircraftWithOpenPanel.flightPhase == FlightPhase.taxiOut || aircraftWithOpenPanel.flightPhase == FlightPhase.pastHoldLine) {
                aircraftWithOpenPanel.lineUp();
            }
            closeAircraftPanel();
		}
		
		// These two checks are separate ifs, not else-if, so the second one reads the phase as it
		// stands after holdShortRunway has returned.
		if (Input.GetKeyUp("h"))
		{
            if (aircraftWithOpenPanel.flightPhase == FlightPhase.taxiOut) {
                aircraftWithOpenPanel.holdShortRunway();
            }
            if (aircraftWithOpenPanel.flightPhase == FlightPhase.taxiShort) {
                aircraftWithOpenPanel.holdForOtherRunway();
            }
            closeAircraftPanel();
		}
		
		if (Input.GetKeyUp("c"))
		{
            if (aircraftWithOpenPanel.flightPhase == FlightPhase.taxiShort) {
                aircraftWithOpenPanel.crossRunway();
            }
            closeAircraftPanel();
		}

		// Speed changes are allowed only in airborne pattern phases: downwind, base, climbout,
		// final, go-around and runway change.
		if (Input.GetKeyUp("f"))
		{
            if (aircraftWithOpenPanel.flightPhase == FlightPhase.downWind || aircraftWithOpenPanel.flightPhase == FlightPhase.baseLeg || aircraftWithOpenPanel.flightPhase == FlightPhase.climbout || aircraftWithOpenPanel.flightPhase == FlightPhase.final || aircraftWithOpenPanel.flightPhase == FlightPhase.goAround || aircraftWithOpenPanel.flightPhase == FlightPhase.runwayChange) {
                aircraftWithOpenPanel.assignedFaster();
            }
            closeAircraftPanel();
		}
		
		if (Input.GetKeyUp("s"))
		{
            if (aircraftWithOpenPanel.flightPhase == FlightPhase.downWind || aircraftWithOpenPanel.flightPhase == FlightPhase.baseLeg || aircraftWithOpenPanel.flightPhase == FlightPhase.climbout || aircraftWithOpenPanel.flightPhase == FlightPhase.final || aircraftWithOpenPanel.flightPhase == FlightPhase.goAround || aircraftWithOpenPanel.flightPhase == FlightPhase.runwayChange) {
                aircraftWithOpenPanel.assignedSlower();
            }
            closeAircraftPanel();
		}
		
		if (Input.GetKeyUp("g"))
		{
            if (aircraftWithOpenPanel.flightPhase == FlightPhase.final) {
                aircraftWithOpenPanel.assignedGoAround();
            }
            closeAircraftPanel();
		}
		
		// The same key means expedite off the runway during the landing roll, and extend the
		// approach on downwind or base.
		if (Input.GetKeyUp("e"))
		{
            if (aircraftWithOpenPanel.flightPhase == FlightPhase.landingRoll) {
                aircraftWithOpenPanel.expediteOff();
            }
            if (aircraftWithOpenPanel.flightPhase == FlightPhase.downWind || aircraftWithOpenPanel.flightPhase == FlightPhase.baseLeg) {
                aircraftWithOpenPanel.extendApproach();
            }
            closeAircraftPanel();
		}
	}

    /// <summary>
    /// Sets default settings first. It then overwrites them from PlayerPrefs only when a save flag
    /// is 1, so a first run keeps the defaults.
    /// </summary>
    void Start ()
    {
        GameManager.busyness = 5.0f;
        GameManager.aircraftLabelSetting = AicraftLabelSetting.alwaysOn;
        GameManager.swipeDirection = SwipeDirection.normal;
        GameManager.towerHeight = 0.5f;
        GameManager.weather = Weather.sun;
        GameManager.madTweetsOn = true;
        GameManager.musicVol = 0.5f;
        GameManager.soundsVol = 0.5f;
        GameManager.voicesVol = 0.5f;

        // One-time migration: the first time this flag is missing, the stored control room choice
        // is forced to 0 (off) and the flag is written. Later runs leave the saved value alone.
        controlRoom = ControlRoom.off;
        if (PlayerPrefs.GetInt("setControlRoomToOff") != 1)
        {
            print("control room turned off");
            PlayerPrefs.SetFloat("controlRoom", 0);
            PlayerPrefs.SetInt("setControlRoomToOff", 1);
        }

        // Saved toggles are floats where 1 selects one option and anything else selects the other.
        // For example, weather 1 gives rain and 0 gives sun.
        if (PlayerPrefs.GetInt("settingsHaveBeenSaved") == 1) {
            // Traffic rate, tower height and the three volumes are copied as stored, with no range
            // check.
            GameManager.busyness = PlayerPrefs.GetFloat("trafficRate");
            if (PlayerPrefs.GetFloat("aircraftTags") == 1) {
                GameManager.aircraftLabelSetting = AicraftLabelSetting.alwaysOn;
            } else {
                GameManager.aircraftLabelSetting = AicraftLabelSetting.clickOn;
            }
            if (PlayerPrefs.GetFloat("swipeDirection") == 1) {
                GameManager.swipeDirection = SwipeDirection.reverse;
            } else {
                GameManager.swipeDirection = SwipeDirection.normal;
            }
            GameManager.towerHeight = PlayerPrefs.GetFloat("towerHeight");
            if (PlayerPrefs.GetFloat("weather") == 1) {
                GameManager.weather = Weather.rain;
            } else {
                GameManager.weather = Weather.sun;
            }
            if (PlayerPrefs.GetFloat("controlRoom") == 1) {
                controlRoom = ControlRoom.on;
            } else {
                controlRoom = ControlRoom.off;
            }
            // This flag is inverted: a stored 1 turns madTweetsOn off.
            if (PlayerPrefs.GetFloat("tweetComments") == 1) {
                GameManager.madTweetsOn = false;
            } else {
                GameManager.madTweetsOn = true;
            }
            GameManager.musicVol = PlayerPrefs.GetFloat("musicVolume");
            GameManager.soundsVol = PlayerPrefs.GetFloat("soundsVolume");
            GameManager.voicesVol = PlayerPrefs.GetFloat("voicesVolume");
        }

        // GameObject.Find does not return inactive objects, so each panel must be active in the
        // scene at load. Each one is looked up before it is hidden; a panel that is missing or
        // already inactive gives a null reference here.
        Panel_Inbound = GameObject.Find ("Panel_Inbound");
        Panel_Inbound.SetActive (false);
        Panel_FinalApproach = GameObject.Find ("Panel_FinalApproach");
        Panel_FinalApproach.SetActive (false);
        Panel_GoAround = GameObject.Find ("Panel_GoAround");
        Panel_GoAround.SetActive (false);
        Panel_RunwayChange = GameObject.Find ("Panel_RunwayChange");
        Panel_RunwayChange.SetActive (false);
        Panel_LandingRoll = GameObject.Find ("Panel_LandingRoll");
        Panel_LandingRoll.SetActive(false);
        Panel_TaxiIn = GameObject.Find ("Panel_TaxiIn");
        Panel_TaxiIn.SetActive (false);
        Panel_Loading = GameObject.Find ("Panel_Loading");
        Panel_Loading.SetActive (false);
        Panel_RequestingTaxi = GameObject.Find("Panel_RequestingTaxi");
        Panel_RequestingTaxi.SetActive(false);
        Panel_TaxiOut = GameObject.Find ("Panel_TaxiOut");
        Panel_TaxiOut.SetActive (false);
        Panel_TaxiShort = GameObject.Find ("Panel_TaxiShort");
        Panel_TaxiShort.SetActive (false);
        Panel_PastHoldLine = GameObject.Find("Panel_PastHoldLine");
        Panel_PastHoldLine.SetActive(false);
        Panel_Takeoff = GameObject.Find ("Panel_Takeoff");
        Panel_Takeoff.SetActive (false);
        Panel_Climbout = GameObject.Find ("Panel_Climbout");
        Panel_Climbout.SetActive (false);

        // Rain starts at zero intensity whatever the saved weather is, and the rain effect is
        // bound to the main camera.
        sun = GameObject.Find("Sun").GetComponent<Light>();
        rain = GameObject.Find("RainPrefab").GetComponent<RainScript>();
        rain.RainIntensity = 0.0f;
        rain.Camera = Camera.main;
    }
    
    /// <summary>
    /// Shows the command panel for the clicked aircraft. It does nothing while any panel is open,
    /// or during the 0.125-second window after a close.
    /// </summary>
    public void openAircraftPanel (GameObject activePlane)
    {
        if (panelIsOpen) {
            return;
        }
        // Tints the aircraft's data tag green while its panel is open; closeAircraftPanel turns it
        // back to white.
        activePlane.GetComponent<Aircraft>().aircraftLabel.transform.Find("DataTagPanel/Image").GetComponent<Image>().color = Color.green;
        activePlane.GetComponent<Aircraft>().aircraftLabel.transform.Find("DataTagPanel/SuperText").GetComponent<Text>().color = Color.green;

        // panelIsOpen and aircraftWithOpenPanel are set before the switch, so they hold even for a
        // phase that has no case and shows no panel.
        panelIsOpen = true;
        FlightPhase temp = activePlane.GetComponent<Aircraft>().flightPhase;
        aircraftWithOpenPanel = null;
        aircraftWithOpenPanel = activePlane.GetComponent<Aircraft>();
        Aircraft currentAircraft = activePlane.GetComponent<Aircraft>();
        // With click-on labels the tag is shown only while the panel is open; closeAircraftPanel
        // hides it again.
        if (aircraftWithOpenPanel != null && GameManager.aircraftLabelSetting == AicraftLabelSetting.clickOn) {
            aircraftWithOpenPanel.aircraftLabel.SetActive(true);
        }
		// Each case activates exactly one panel before the GameObject.Find path lookups below,
		// because Find cannot reach children of an inactive panel.
		switch (temp) {
			case FlightPhase.downWind:
				Panel_Inbound.SetActive (true);
                SetAircraftProperties.setRunwayChangeButtons(currentAircraft);
                // Both speed buttons are enabled first, then the one matching the current speed
                // adjustment is disabled. This stops the same request being repeated, and a stale
                // disabled state from an earlier aircraft is cleared.
                GameObject.Find("Panel_Inbound/Panel/Faster").GetComponent<Button>().interactable = true;
                GameObject.Find("Panel_Inbound/Panel/Slower").GetComponent<Button>().interactable = true;
                // Kingston's inbound panel hides its Change Runway button.
                if (GameManager.airport == Airport.KingstonJamaica)
                {
                    // Nothing on this path turns the button back on, so it stays hidden for every
                    // later inbound panel in the scene.
                    Panel_Inbound.transform.Find("Panel/Change Runway").gameObject.SetActive(false);
                }
                switch (currentAircraft.speedAdjustment)
                {
                    case SpeedAdjustment.faster:
                        GameObject.Find("Panel_Inbound/Panel/Faster").GetComponent<Button>().interactable = false;
                        break;
                    case SpeedAdjustment.slower:
                        GameObject.Find("Panel_Inbound/Panel/Slower").GetComponent<Button>().interactable = false;
                        break;
                }
                tempText = GameObject.Find("Panel_Inbound/Panel/Image/Text").GetComponent<Text>();
                tempText.text = currentAircraft.panelContent;
                break;
			case FlightPhase.baseLeg:
                SetAircraftProperties.setRunwayChangeButtons(currentAircraft);
                Panel_Inbound.SetActive (true);
                GameObject.Find("Panel_Inbound/Panel/Faster").GetComponent<Button>().interactable = true;
                GameObject.Find("Panel_Inbound/Panel/Slower").GetComponent<Button>().interactable = true;
                if (GameManager.airport == Airport.KingstonJamaica)
                {
                    Panel_Inbound.transform.Find("Panel/Change Runway").gameObject.SetActive(false);
                }
                switch (currentAircraft.speedAdjustment)
                {
                    case SpeedAdjustment.faster:
                        GameObject.Find("Panel_Inbound/Panel/Faster").GetComponent<Button>().interactable = false;
                        break;
                    case SpeedAdjustment.slower:
                        GameObject.Find("Panel_Inbound/Panel/Slower").GetComponent<Button>().interactable = false;
                        break;
                }
                tempText = GameObject.Find("Panel_Inbound/Panel/Image/Text").GetComponent<Text>();
                tempText.text = currentAircraft.panelContent;
                break;
			case FlightPhase.final:
                SetAircraftProperties.setRunwayChangeButtons(currentAircraft);
                Panel_FinalApproach.SetActive (true);
                GameObject.Find("Panel_FinalApproach/Panel/Faster").GetComponent<Button>().interactable = true;
                GameObject.Find("Panel_FinalApproach/Panel/Slower").GetComponent<Button>().interactable = true;
                switch (currentAircraft.speedAdjustment)
                {
                    case SpeedAdjustment.faster:
                        GameObject.Find("Panel_FinalApproach/Panel/Faster").GetComponent<Button>().interactable = false;
                        break;
                    case SpeedAdjustment.slower:
                        GameObject.Find("Panel_FinalApproach/Panel/Slower").GetComponent<Button>().interactable = false;
                        break;
                }
                tempText = GameObject.Find("Panel_FinalApproach/Panel/Image/Text").GetComponent<Text>();
                tempText.text = currentAircraft.panelContent;
                break;
            // Flare shares the landing roll panel, just as rotate shares the climbout panel below.
            case FlightPhase.flare:
            case FlightPhase.landingRoll:
                Panel_LandingRoll.SetActive(true);
                tempText = GameObject.Find("Panel_LandingRoll/Panel/Image/Text").GetComponent<Text>();
                tempText.text = currentAircraft.panelContent;
                break;
            case FlightPhase.taxiIn:
                Panel_TaxiIn.SetActive(true);
                tempText = GameObject.Find("Panel_TaxiIn/Panel/Image/Text").GetComponent<Text>();
                tempText.text = currentAircraft.panelContent;
                break;
            case FlightPhase.loading:
                Panel_Loading.SetActive(true);
                tempText = GameObject.Find("Panel_Loading/Panel/Image/Text").GetComponent<Text>();
                tempText.text = currentAircraft.panelContent;
                break;
            case FlightPhase.requestingTaxi:
                SetAircraftProperties.setRequestingTaxiButtons(currentAircraft);
                Panel_RequestingTaxi.SetActive(true);
                tempText = GameObject.Find("Panel_RequestingTaxi/Panel/Image/Text").GetComponent<Text>();
                tempText.text = currentAircraft.panelContent;
                // The number of runway buttons labelled follows the airport: one at Kingston,
                // three at Toronto Island and Rocky Mountain, and two at LaGuardia and Vancouver.
                // Any button not listed keeps whatever text it had before.
                switch (GameManager.airport)
                {
                    case Airport.KingstonJamaica:
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayA/Text").GetComponent<Text>().text = currentAircraft.buttonAContent;
                        break;
                    case Airport.TorontoIsland:
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayA/Text").GetComponent<Text>().text = currentAircraft.buttonAContent;
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayB/Text").GetComponent<Text>().text = currentAircraft.buttonBContent;
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayC/Text").GetComponent<Text>().text = currentAircraft.buttonCContent;
                        break;
                    case Airport.RockyMountain:
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayA/Text").GetComponent<Text>().text = currentAircraft.buttonAContent;
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayB/Text").GetComponent<Text>().text = currentAircraft.buttonBContent;
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayC/Text").GetComponent<Text>().text = currentAircraft.buttonCContent;
                        break;
                    case Airport.LaGuardia:
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayA/Text").GetComponent<Text>().text = currentAircraft.buttonAContent;
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayB/Text").GetComponent<Text>().text = currentAircraft.buttonBContent;
                        break;
                    case Airport.Vancouver:
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayA/Text").GetComponent<Text>().text = currentAircraft.buttonAContent;
                        GameObject.Find("Panel_RequestingTaxi/Panel/runwayB/Text").GetComponent<Text>().text = currentAircraft.buttonBContent;
                        break;
                }
                break;
            case FlightPhase.goAround:
                SetAircraftProperties.setRunwayChangeButtons(currentAircraft);
                Panel_GoAround.SetActive (true);
			    tempText = GameObject.Find ("Panel_GoAround/Panel/Image/Text").GetComponent<Text>();
			    tempText.text = currentAircraft.panelContent;
			    break;
		    case FlightPhase.runwayChange:
                SetAircraftProperties.setRunwayChangeButtons(currentAircraft);
                Panel_RunwayChange.SetActive (true);
				tempText = GameObject.Find ("Panel_RunwayChange/Panel/Image/Text").GetComponent<Text>();
				tempText.text = currentAircraft.panelContent;
                // Runway-change buttons are labelled per airport with the same counts as the
                // requesting-taxi panel.
                switch (GameManager.airport)
                {
                    case Airport.KingstonJamaica:
                        GameObject.Find("Panel_RunwayChange/Panel/runwayA/Text").GetComponent<Text>().text = currentAircraft.buttonAContent;
                        break;
                    case Airport.TorontoIsland:
                        GameObject.Find("Panel_RunwayChange/Panel/runwayA/Text").GetComponent<Text>().text = currentAircraft.buttonAContent;
                        GameObject.Find("Panel_RunwayChange/Panel/runwayB/Text").GetComponent<Text>().text = currentAircraft.buttonBContent;
                        GameObject.Find("Panel_RunwayChange/Panel/runwayC/Text").GetComponent<Text>().text = currentAircraft.buttonCContent;
                        break;
                    case Airport.RockyMountain:
                        GameObject.Find("Panel_RunwayChange/Panel/runwayA/Text").GetComponent<Text>().text = currentAircraft.buttonAContent;
                        GameObject.Find("Panel_RunwayChange/Panel/runwayB/Text").GetComponent<Text>().text = currentAircraft.buttonBContent;
                        GameObject.Find("Panel_RunwayChange/Panel/runwayC/Text").GetComponent<Text>().text = currentAircraft.buttonCContent;
                        break;
                    case Airport.LaGuardia:
                        GameObject.Find("Panel_RunwayChange/Panel/runwayA/Text").GetComponent<Text>().text = currentAircraft.buttonAContent;
                        GameObject.Find("Panel_RunwayChange/Panel/runwayB/Text").GetComponent<Text>().text = currentAircraft.buttonBContent;
                        break;
                    case Airport.Vancouver:
                        GameObject.Find("Panel_RunwayChange/Panel/runwayA/Text").GetComponent<Text>().text = currentAircraft.buttonAContent;
                        GameObject.Find("Panel_RunwayChange/Panel/runwayB/Text").GetComponent<Text>().text = currentAircraft.buttonBContent;
                        break;
                }
                break;
            case FlightPhase.taxiOut:
                Panel_TaxiOut.SetActive(true);
                tempText = GameObject.Find ("Panel_TaxiOut/Panel/Image/Text").GetComponent<Text>();
			    tempText.text = currentAircraft.panelContent;
                // All four departure buttons are enabled, then the one matching the current
                // instruction is disabled.
                GameObject.Find("Panel_TaxiOut/Panel/HoldShort").GetComponent<Button>().interactable = true;
                GameObject.Find("Panel_TaxiOut/Panel/LineUp").GetComponent<Button>().interactable = true;
                GameObject.Find("Panel_TaxiOut/Panel/TakeOff").GetComponent<Button>().interactable = true;
                GameObject.Find("Panel_TaxiOut/Panel/iTakeOff").GetComponent<Button>().interactable = true;
                GameObject.Find("Panel_TaxiOut/Panel/TakeOff").GetComponent<Button>().interactable = true;
                switch (currentAircraft.instruction)
                {
                    case Instruction.holdShort:
                        GameObject.Find("Panel_TaxiOut/Panel/HoldShort").GetComponent<Button>().interactable = false;
                        break;
                    case Instruction.lineUp:
                        GameObject.Find("Panel_TaxiOut/Panel/LineUp").GetComponent<Button>().interactable = false;
                        break;
                    // A takeoff instruction disables either the immediate-takeoff button or the
                    // normal one, depending on immediateTakeoffAssigned.
                    case Instruction.takeoff:
                        Debug.Log("takeoff instruction to ac-" + currentAircraft.arrayPos + "; immediateTakeoffAssigned = " + currentAircraft.immediateTakeoffAssigned);
                        if (currentAircraft.immediateTakeoffAssigned) {
                            GameObject.Find("Panel_TaxiOut/Panel/iTakeOff").GetComponent<Button>().interactable = false;
                        } else {
                            GameObject.Find("Panel_TaxiOut/Panel/TakeOff").GetComponent<Button>().interactable = false;
                        }
                        break;
                }
                break;
            case FlightPhase.taxiShort:
                Panel_TaxiShort.SetActive(true);
                tempText = GameObject.Find ("Panel_TaxiShort/Panel/Image/Text").GetComponent<Text>();
			    tempText.text = currentAircraft.panelContent;
			    break;
            case FlightPhase.pastHoldLine:
                Panel_PastHoldLine.SetActive(true);
                tempText = GameObject.Find("Panel_PastHoldLine/Panel/Image/Text").GetComponent<Text>();
                tempText.text = currentAircraft.panelContent;
                GameObject.Find("Panel_PastHoldLine/Panel/LineUp").GetComponent<Button>().interactable = true;
                GameObject.Find("Panel_PastHoldLine/Panel/TakeOff").GetComponent<Button>().interactable = true;
                // Same pattern with only two buttons, since hold short is not offered once past
                // the hold line.
                switch (currentAircraft.instruction)
                {
                    case Instruction.lineUp:
                        GameObject.Find("Panel_PastHoldLine/Panel/LineUp").GetComponent<Button>().interactable = false;
                        break;
                    case Instruction.takeoff:
                        GameObject.Find("Panel_PastHoldLine/Panel/TakeOff").GetComponent<Button>().interactable = false;
                        break;
                }
                break;
            case FlightPhase.takeoff:
			    Panel_Takeoff.SetActive (true);
                tempText = GameObject.Find ("Panel_Takeoff/Panel/Image/Text").GetComponent<Text>();
				tempText.text = currentAircraft.panelContent;
				break;
            case FlightPhase.rotate:
		    case FlightPhase.climbout:
				Panel_Climbout.SetActive (true);
                tempText = GameObject.Find ("Panel_Climbout/Panel/Image/Text").GetComponent<Text>();
				tempText.text = currentAircraft.panelContent;
				break;
        }
    }
    
    /// <summary>
    /// Hides every panel at once rather than working out which one is showing. This means a panel
    /// opened for a phase that has since changed is still hidden.
    /// </summary>
    public void closeAircraftPanel ()
    {
        Debug.Log("closeAircraftPanel");
        // Reverses openAircraftPanel's label changes. The label is hidden again under click-on
        // labels, and the tag is tinted back to white in every mode.
        if (aircraftWithOpenPanel != null && GameManager.aircraftLabelSetting == AicraftLabelSetting.clickOn) {
            aircraftWithOpenPanel.aircraftLabel.SetActive(false);
        }

        if (aircraftWithOpenPanel != null) {
            aircraftWithOpenPanel.aircraftLabel.transform.Find("DataTagPanel/Image").GetComponent<Image>().color = Color.white;
            aircraftWithOpenPanel.aircraftLabel.transform.Find("DataTagPanel/SuperText").GetComponent<Text>().color = Color.white;
        }

        // Cleared before the panels are hidden, so Update stops acting on this aircraft at once,
        // while panelIsOpen stays true.
        aircraftWithOpenPanel = null;
        Panel_Inbound.SetActive (false);
		Panel_FinalApproach.SetActive (false);
		Panel_GoAround.SetActive (false);
		Panel_RunwayChange.SetActive (false);
        Panel_LandingRoll.SetActive(false);
        Panel_TaxiIn.SetActive(false);
        Panel_Loading.SetActive(false);
        Panel_RequestingTaxi.SetActive(false);
		Panel_TaxiOut.SetActive (false);
		Panel_TaxiShort.SetActive (false);
        Panel_PastHoldLine.SetActive(false);
        Panel_Takeoff.SetActive (false);
		Panel_Climbout.SetActive (false);
        // panelIsOpen turns false 0.125 seconds later; until then openAircraftPanel refuses every
        // aircraft.
        Invoke("setPanelIsOpenFalse", 0.125f);
    }

    /// <summary>
    /// Rebuilds the panel after the aircraft's state has changed, but only when it belongs to the
    /// aircraft now shown. Aircraft are matched by arrayPos rather than by reference. The call does
    /// nothing if no panel is open, if another aircraft's panel is showing, or if it comes during
    /// the close delay, when aircraftWithOpenPanel is already null.
    /// </summary>
    public void refreshPanel(GameObject aircraftToRefresh) {
        if (!panelIsOpen) { return; }
        Aircraft temp = aircraftToRefresh.GetComponent<Aircraft>();
        if (aircraftWithOpenPanel != null) {
            if (aircraftWithOpenPanel.arrayPos != temp.arrayPos) { return; }
            aircraftWithPanelToBeRefreshed = aircraftWithOpenPanel.gameObject;
            closeAircraftPanel();
            // The reopen is scheduled with the same 0.125-second delay as closeAircraftPanel's
            // setPanelIsOpenFalse. openAircraftPanel returns early while panelIsOpen is true, so
            // the reopen only shows a panel once that flag has been cleared.
            Invoke("refreshPanelAfterDelay", 0.125f);
        } 
    }

    /// <summary>
    /// Invoke cannot pass arguments, so the target aircraft comes from the field stored by
    /// refreshPanel.
    /// </summary>
    void refreshPanelAfterDelay() {
        openAircraftPanel(aircraftWithPanelToBeRefreshed);
    }

    /// <summary>
    /// Called only through the delayed Invoke in closeAircraftPanel; it ends the window in which
    /// opening a panel is blocked.
    /// </summary>
    void setPanelIsOpenFalse() {
        panelIsOpen = false;
    }
}
