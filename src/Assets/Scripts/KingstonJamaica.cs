/*
 * Runs one airport scene of the air traffic game. At start-up it pools 30 aircraft with their
 * data-tag labels, parks the first departures at gates, and then releases arrivals on a randomized
 * timer. It also keeps the score board, sanity meter and game-mode counters up to date. Start
 * wires everything up and schedules three repeating calls by name: UpdateTest every 0.1 s
 * (collision check, radar sweep, sanity drift, clock), checkNumPlanesWaiting every second, and
 * instantiateAnAircraft every second. aircraftList, aircraftScriptList and aircraftLabelList are
 * parallel lists indexed by the same slot number, which each Aircraft keeps as arrayPos and which
 * the give-way fields stopForTraffic and holdingAircraft store. collisionCheck leaves the pair it
 * is testing in shared fields that createCrash reads, and a crash in a limited mode, or reaching
 * the goal of move100 or timeTrial, opens a game-over popup that fades in and then pauses play.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// AirportScript
/// </summary>
public class KingstonJamaica : AirportScript
{
    public static KingstonJamaica kingstonJamaica = null;

    //***************************
    // more widgets
    //***************************

    public Image sanityImage;

    // the sounds in order:
    //
    // 0: aircraft
    // 1: sounds
    // 2: voices
    // 3: weather.  i moved the "sounds" audio source part of Sounds.cs to a new audio source named
    // "weather" so i could separate the logic and keep what i did already....
    public AudioSource[] audioSources;

    // if the player turns off the tower cab, a sub-rect of the radar needs to be visible
    public GameObject radarOverlayDisplays;

    // floating panel / window to notify achievements and any other in-game messages
    public AchievementNotification achievementNotification;

    // when the player activates tower cab, this needs to be active so you can see the tower cab
    public GameObject towerCab;

    // cameras in the tower cab
    public GameObject towerCam;
    /// <summary>
    /// thresholdCam and skyCam are read only by UpdateTest, which takes their local yaw to turn the
    /// radar and ASDE displays while cam2 or cam3 is the enabled camera; towerCam plays the same
    /// part for cam1.
    /// </summary>
    public GameObject thresholdCam;
    public GameObject skyCam;

    // radar cameras
    public GameObject radarCam;
    /// <summary>
    /// radarCam and ASDECam are looked up again by path in Start, replacing any inspector values,
    /// and UpdateTest rewrites both rotations on every call so their roll follows the active
    /// camera.
    /// </summary>
    public GameObject ASDECam;

    // gameOverCanvas is the whole screen.  gameOverInternalCanvas is the modal.
    // fade just gameOverCanvas, and only make gameOverInternalCanvas visible when
    // gameOverCanvas.alpha is > 0.95
    public CanvasGroup gameOverCanvas;
    /// <summary>
    /// Set to alpha 0 when a game-over popup opens and jumped straight to 1 by Fade once the outer
    /// canvas passes 0.95, so the modal never shows half transparent.
    /// </summary>
    public CanvasGroup gameOverInternalCanvas;

    /// <summary>
    /// gameOverTitle and gameOverFeedback are filled by the switch in endGameDueCrash or
    /// endGameDueSuccess and then copied into the two Text fields below; a mode that neither switch
    /// lists leaves them holding whatever they held before.
    /// </summary>
    private string gameOverTitle;
    private string gameOverFeedback;
    public Text gameOverTitleText;
    public Text gameOverFeedbackText;

    // some modes require a counter.  when its not needed, hide counterCanvas.
    public GameObject counterCanvas;
    /// <summary>
    /// Start sets this label to PLANES LEFT for move100 or TIME LEFT for timeTrial; the value text
    /// is then refreshed by adjustLandings and adjustTakeoffs for move100, or by
    /// updateTimeElapsedCounter for timeTrial.
    /// </summary>
    public Text counterLabelText;
    public Text counterValueText;

    // score board and controls
    public Slider cameraSlider;
    /// <summary>
    /// Shows Stats.sessionSanity, kept in 0..1 by adjustSanitySlider. This slider and the score
    /// texts below are looked up by object name in Start, so those names must exist in the scene.
    /// </summary>
    public Slider sanitySlider;
    public Text scoreText;
    public Text landingsText;
    public Text takeoffsText;
    public Text mishapsText;
    public Text timeElapsedText;
    /// <summary>
    /// The rotating radar model found at Airport/Tower/radar in Start; UpdateTest turns it 120 ×
    /// 0.1 = 12 degrees per call, so 120 degrees for every ten calls.
    /// </summary>
    private GameObject radar;

    /// <summary>
    /// pauseButton and playButton are set as a pair by every pause and resume path in this class,
    /// one shown and the other hidden.
    /// </summary>
    public GameObject pauseButton;
    public GameObject playButton;

    /// <summary>
    /// Counts one-second ticks of instantiateAnAircraft since the last arrival was released; it is
    /// reset to 0 whenever it reaches currentRandomInstantiateNumber.
    /// </summary>
    [NonSerialized]
    public float aircraftInstantiateCounter;
    /// <summary>
    /// Number of ticks to wait before the next arrival. Starting at 1 means the first call of
    /// instantiateAnAircraft, one second after Start, releases an arrival straight away. Later
    /// values are 35 + (1..20) − 2 × busyness; the equality test in instantiateAnAircraft relies on
    /// this being a whole number, as it is when busyness is whole.
    /// </summary>
    [NonSerialized]
    public float currentRandomInstantiateNumber = 1f;

    /// <summary>
    /// Resumes by clearing main.pauseState and setting Time.timeScale to 1, but returns without
    /// doing anything while the settings window is active; closeSettings therefore hides the window
    /// before the call that actually resumes.
    /// </summary>
    public override void playFunction()
    {
        if (settings.activeSelf)
        {
            return;
        }
        pauseButton.SetActive(true);
        playButton.SetActive(false);
        main.pauseState = false;
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Freezes the game by setting Time.timeScale to 0 and main.pauseState to true; every popup
    /// opener and Fade go through it.
    /// </summary>
    public override void pauseFunction()
    {
        pauseButton.SetActive(false);
        playButton.SetActive(true);
        main.pauseState = true;
        Time.timeScale = 0f;
    }

    /// <summary>
    /// Pauses, shows the settings window, marks it open on main and hides every aircraft tag.
    /// pauseFunction already sets the button pair, and the later explicit button calls repeat the
    /// same states.
    /// </summary>
    public override void openSettings()
    {
        pauseFunction();
        settings.SetActive(true);
        main.settingsWindowActive = true;
        pauseFunction();
        pauseButton.SetActive(false);
        playButton.SetActive(true);
        hideTags();
    }

    /// <summary>
    /// Records in PlayerPrefs that settings have been saved and flushes it, hides the window and
    /// resumes, then reapplies the label and tower-cab choices so the current settings take effect.
    /// The first playFunction call returns at once because settings is still active; only the call
    /// after settings.SetActive(false) restores Time.timeScale.
    /// </summary>
    public override void closeSettings()
    {
        PlayerPrefs.SetInt("settingsHaveBeenSaved", 1);
        PlayerPrefs.Save();
        playFunction();
        settings.SetActive(false);
        main.settingsWindowActive = false;
        playFunction();
        pauseButton.SetActive(true);
        playButton.SetActive(false);

        // Tags return according to the label setting: every active plane's tag when alwaysOn,
        // otherwise only the ones setTagsOff leaves on.
        if (GameManager.aircraftLabelSetting == AicraftLabelSetting.alwaysOn) {
            setTagsOn();
        } else {
            setTagsOff();
        }

        // Tower cab and radar overlay are switched as a pair by towerCabOn and towerCabOff.
        if (Main.controlRoom == ControlRoom.on) {
            towerCabOn();
        } else {
            towerCabOff();
        }
    }

    /// <summary>
    /// Opens the quit confirmation with the game paused and every tag hidden; closeQuitPopup
    /// reverses each of these steps.
    /// </summary>
    public override void openQuitPopup()
    {
        popupQuit.SetActive(true);
        pauseFunction();
        pauseButton.SetActive(false);
        playButton.SetActive(true);
        hideTags();
    }

    /// <summary>
    /// Hides the quit popup, resumes and restores tags per the label setting. Unlike closeSettings
    /// it leaves the tower cab as it is.
    /// </summary>
    public override void closeQuitPopup()
    {
        popupQuit.SetActive(false);
        playFunction();
        pauseButton.SetActive(true);
        playButton.SetActive(false);

        if (GameManager.aircraftLabelSetting == AicraftLabelSetting.alwaysOn) {
            setTagsOn();
        } else {
            setTagsOff();
        }
    }

    /// <summary>
    /// Pause is applied before the popup is shown, and tags are hidden while it is open.
    /// </summary>
    public override void openPausePopup()
    {
        pauseFunction();
        popupPause.SetActive(true);
        hideTags();
    }

    /// <summary>
    /// Resumes first, then hides the popup and restores tags from the label setting.
    /// </summary>
    public override void closePausePopup()
    {
        playFunction();
        popupPause.SetActive(false);

        if (GameManager.aircraftLabelSetting == AicraftLabelSetting.alwaysOn) {
            setTagsOn();
        } else {
            setTagsOff();
        }
    }

    /// <summary>
    /// Returning to the menu: the score is saved before the Intro scene loads, and intro music is
    /// restarted because Start stops it when an airport scene begins.
    /// </summary>
    public override void quitSceneFunction()
    {
        GameManager.saveScore();
        GameManager.startIntroMusic();
        SceneManager.LoadScene("Intro");
    }

    /// <summary>
    /// PlayerPrefs are flushed before Application.Quit so pending preference writes are stored.
    /// </summary>
    public override void quitGame()
    {
        PlayerPrefs.Save();
        Application.Quit();
    }

    /// <summary>
    /// Saves the score and loads the SubmitScore scene, without restarting the intro music.
    /// </summary>
    public override void quitSceneAndSubmit()
    {
        GameManager.saveScore();
        SceneManager.LoadScene("SubmitScore");
    }

    /// <summary>
    /// After either towerCabOn or towerCabOff, radarOverlayDisplays and towerCab are in opposite
    /// states.
    /// </summary>
    public override void towerCabOn()
    {
        radarOverlayDisplays.SetActive(false);
        towerCab.SetActive(true);
    }

    public override void towerCabOff()
    {
        radarOverlayDisplays.SetActive(true);
        towerCab.SetActive(false);
    }

    /// <summary>
    /// Switches the player's view. Choices 1, 2 and 3 enable cam1, cam2 or cam3 alone, disable
    /// every pilot camera, point main.rain at the new camera and set fog and background for the
    /// weather. Choice 4 re-enables cam1 without touching rain or fog and without saving a yaw.
    /// Choosing the camera that is already enabled returns early, after the overlay step; any other
    /// number does only that overlay step.
    /// </summary>
    public override void toggleCameras(int cameraChoice)
    {
        // With the control room off, the radar overlay is forced visible before anything else,
        // whatever camera is chosen.
        if (Main.controlRoom == ControlRoom.off) {
            radarOverlayDisplays.SetActive(true);
        }

        // nothing to do if the chosen camera is already the active one
        if (cam1.enabled && cameraChoice == 1) {
            return;
        }
        if (cam2.enabled && cameraChoice == 2) {
            return;
        }
        if (cam3.enabled && cameraChoice == 3) {
            return;
        }

        switch (cameraChoice) {
        case 1:
            // The current main camera's yaw is saved into rememberCam2RadarY, and the yaw in
            // rememberCam1RadarY is applied after the switch; case 2 does the mirror image, so
            // switching between cam1 and cam2 keeps a separate heading for each.
            main.rememberCam2RadarY = Camera.main.transform.localEulerAngles.y;
            cam1.enabled = true;
            cam2.enabled = false;
            cam3.enabled = false;
            main.rain.Camera = cam1;
            for (int i = 0; i < numPlanes; i++) {
                // Every pooled plane's PilotCam is looked up and disabled, inactive planes
                // included, so no pilot view stays on after the switch.
                aircraftList[i].transform.Find("PilotCam").GetComponent<Camera>().enabled = false;
            }
            Camera.main.transform.localEulerAngles = new Vector3(Camera.main.transform.localEulerAngles.x, main.rememberCam1RadarY, Camera.main.transform.localEulerAngles.z);
            // Rain uses linear fog from 0 to 3000 units and a solid background colour instead of
            // the skybox; any other weather goes back to exponential-squared fog and the skybox.
            // The same block is repeated for cam2 and cam3.
            if (GameManager.weather == Weather.rain) {
                RenderSettings.fogMode = FogMode.Linear;
                RenderSettings.fogStartDistance = 0f;
                RenderSettings.fogEndDistance = 3000f;
                cam1.clearFlags = CameraClearFlags.SolidColor;
                cam1.backgroundColor = new Color(0.612f, 0.69f, 0.808f);
            } else {
                RenderSettings.fogMode = FogMode.ExponentialSquared;
                cam1.clearFlags = CameraClearFlags.Skybox;
            }
            break;
        case 2:
            main.rememberCam1RadarY = Camera.main.transform.localEulerAngles.y;
            cam1.enabled = false;
            cam2.enabled = true;
            cam3.enabled = false;
            main.rain.Camera = cam2;
            for (int i = 0; i < numPlanes; i++) {
                aircraftList[i].transform.Find("PilotCam").GetComponent<Camera>().enabled = false;
            }
            Camera.main.transform.localEulerAngles = new Vector3(Camera.main.transform.localEulerAngles.x, main.rememberCam2RadarY, Camera.main.transform.localEulerAngles.z);
            if (GameManager.weather == Weather.rain) {
                RenderSettings.fogMode = FogMode.Linear;
                RenderSettings.fogStartDistance = 0f;
                RenderSettings.fogEndDistance = 3000f;
                cam2.clearFlags = CameraClearFlags.SolidColor;
                cam2.backgroundColor = new Color(0.612f, 0.69f, 0.808f);
            } else {
                RenderSettings.fogMode = FogMode.ExponentialSquared;
                cam2.clearFlags = CameraClearFlags.Skybox;
            }
            break;
        // cam3 has no remembered yaw, so its rotation is left as it is and no yaw is saved when
        // leaving for it.
        case 3:
            cam1.enabled = false;
            cam2.enabled = false;
            cam3.enabled = true;
            main.rain.Camera = cam3;
            for (int i = 0; i < numPlanes; i++) {
                aircraftList[i].transform.Find("PilotCam").GetComponent<Camera>().enabled = false;
            }
            if (GameManager.weather == Weather.rain) {
                RenderSettings.fogMode = FogMode.Linear;
                RenderSettings.fogStartDistance = 0f;
                RenderSettings.fogEndDistance = 3000f;
                cam3.clearFlags = CameraClearFlags.SolidColor;
                cam3.backgroundColor = new Color(0.612f, 0.69f, 0.808f);
            } else {
                RenderSettings.fogMode = FogMode.ExponentialSquared;
                cam3.clearFlags = CameraClearFlags.Skybox;
            }
            break;
        // Case 4 restores cam1 with the cam1 yaw but keeps main.rain and the fog settings as they
        // were.
        case 4:
            cam1.enabled = true;
            cam2.enabled = false;
            cam3.enabled = false;
            for (int i = 0; i < numPlanes; i++) {
                aircraftList[i].transform.Find("PilotCam").GetComponent<Camera>().enabled = false;
            }
            Camera.main.transform.localEulerAngles = new Vector3(Camera.main.transform.localEulerAngles.x, main.rememberCam1RadarY, Camera.main.transform.localEulerAngles.z);
            break;
        }
    }

    /// <summary>
    /// Hooked to the camera slider: the slider value is used directly as the vertical field of
    /// view, in degrees, of whichever camera is Camera.main.
    /// </summary>
    public void cameraZoom()
    {
        Camera.main.fieldOfView = cameraSlider.value;
    }

    /// <summary>
    /// Called every second by InvokeRepeating from Start. It rebuilds Stats.numPlanesWaiting from
    /// zero each time, so the stat counts planes waiting at this moment and does not accumulate.
    /// </summary>
    public void checkNumPlanesWaiting()
    {
        Stats.numPlanesWaiting = 0;
        for (int i = 0; i < aircraftScriptList.Count; i++) {
            // a plane is waiting if it is stopped for traffic or standing still, but not while loading
            if (aircraftScriptList[i].stopForTraffic != -1 || aircraftScriptList[i].speed == 0f) {
                // aircraftList[i] and aircraftScriptList[i] are the same plane because Start fills
                // both lists in the same loop; planes in the loading phase and inactive pooled
                // planes are not counted.
                if (aircraftScriptList[i].flightPhase != FlightPhase.loading && aircraftList[i].activeSelf) {
                    Stats.numPlanesWaiting++;
                }
            }
        }
    }

    //sounds
    private Sounds sounds;

    //settings
    public GameObject settings;

    // the canvas for popup panels.  
    // there will need to be 2 popup panels in each airport: one for pause and one for quitting and returning to the intro screen.
    public GameObject popupPause;
    /// <summary>
    /// Start hides all three popups; popupGameOver.activeSelf later serves as the game-already-over
    /// flag checked by endGameDueCrash and endGameDueSuccess.
    /// </summary>
    public GameObject popupQuit;
    public GameObject popupGameOver;

    //gates
    public GameObject gate1;
    /// <summary>
    /// The nine gate, jeep, tanker and cargo-truck fields are copied in order into the matching
    /// lists in Start, so list index k is gate k + 1; createGatedPlanes relies on this when it
    /// reads gateList[gate - 1] and jeepList[gate - 1].
    /// </summary>
    public GameObject gate2;
    public GameObject gate3;
    public GameObject gate4;
    public GameObject gate5;
    public GameObject gate6;
    public GameObject gate7;
    public GameObject gate8;
    public GameObject gate9;

    //jeeps
    public GameObject jeep1;
    public GameObject jeep2;
    public GameObject jeep3;
    public GameObject jeep4;
    public GameObject jeep5;
    public GameObject jeep6;
    public GameObject jeep7;
    public GameObject jeep8;
    public GameObject jeep9;

    //tankers
    public GameObject tanker1;
    public GameObject tanker2;
    public GameObject tanker3;
    public GameObject tanker4;
    public GameObject tanker5;
    public GameObject tanker6;
    public GameObject tanker7;
    public GameObject tanker8;
    public GameObject tanker9;

    //cargo trucks
    public GameObject cargoTruck1;
    public GameObject cargoTruck2;
    public GameObject cargoTruck3;
    public GameObject cargoTruck4;
    public GameObject cargoTruck5;
    public GameObject cargoTruck6;
    public GameObject cargoTruck7;
    public GameObject cargoTruck8;
    public GameObject cargoTruck9;

    /// <summary>
    /// Filled in Start and handed by reference to every Aircraft, so all planes share these same
    /// list objects.
    /// </summary>
    public List<GameObject> gateList = new List<GameObject>();
    public List<GameObject> tankerList = new List<GameObject>();
    public List<GameObject> cargoTruckList = new List<GameObject>();

    /// <summary>
    /// Found by name in Start and given this airport as its activeAirport; holds state shared with
    /// other scripts, such as pauseState, the remembered camera yaws, the rain effect and the
    /// aircraft whose pilot camera is active.
    /// </summary>
    public Main main;

    public GameObject activePlane;
    /// <summary>
    /// explosion1, explosion2, debris1 and debris2 hold the instances spawned by the most recent
    /// crash; createCrash schedules their destruction after 3 and 15 seconds.
    /// </summary>
    public GameObject explosion1;
    public GameObject explosion2;
    /// <summary>
    /// Prefab cloned once for each of the two crashed planes.
    /// </summary>
    public GameObject explosion;

    public GameObject debris1;
    public GameObject debris2;
    /// <summary>
    /// Debris prefabs chosen per aircraft type in createCrash; several types share one prefab, and
    /// every floatplane type uses debris_floater.
    /// </summary>
    public GameObject debris320;
    public GameObject debris747;
    public GameObject debris757;
    public GameObject debris767;
    public GameObject debrisDH8;
    public GameObject debris_floater;

    private float popupX;
    private float popupY;
    public static int aircraftCounter;

    /// <summary>
    /// Aircraft prefabs that Start picks from at random. The two switches there map one choice
    /// number first to a prefab and then to an AircraftType and airline code, so adding a prefab
    /// means adding a matching case to both.
    /// </summary>
    public GameObject Original747;
    public GameObject Red747;
    public GameObject Arc757;
    public GameObject Peak757;
    public GameObject Revolven757;
    public GameObject blueDH8;
    public GameObject redDH8;
    public GameObject Original767;
    public GameObject BlueStar767;
    public GameObject SlamJet767;
    public GameObject StarBurst767;
    public GameObject OriginalA320;
    public GameObject redA320;
    public GameObject B787a;
    public GameObject B787b;
    public GameObject A380a;
    public GameObject A380b;
    public GameObject C172F;
    public GameObject DHC6F;
    public GameObject DHC2F;
    public GameObject CL215F;
    public GameObject DHC3F;
    public GameObject DH8C;
    public GameObject Concorde;

    /// <summary>
    /// Label prefab; Start makes one clone per pooled plane, so aircraftLabelList[i] is the tag of
    /// aircraftList[i].
    /// </summary>
    public GameObject acLabel;
    public List<GameObject> aircraftLabelList = new List<GameObject>();

    /// <summary>
    /// Aircraft components of the pooled planes in slot order; index i equals the plane's arrayPos,
    /// which is what stopForTraffic and holdingAircraft store.
    /// </summary>
    public List<Aircraft> aircraftScriptList = new List<Aircraft>();

    /// <summary>
    /// Taken from this same GameObject in Start; its activePlane is initialized to the first pooled
    /// plane.
    /// </summary>
    private clickScript myClickScript;

    /// <summary>
    /// Found by name in Start; every pooled plane and label is parented under it.
    /// </summary>
    public GameObject aircraftParent;

    // this allows the simulator to start more planes than Cardiff has....
    private int numPlanes = 30;

    public enum Path { Arrival_30 };
    public GameObject radarScreens;

//switch cameras by calling cam1.enabled = !cam1.enabled.....
    private Text cameraToggleButtonText;

    // collision check working values
    private int collisionCheckCounter;
    /// <summary>
    /// Scratch values for the pair collisionCheck is testing; yDist holds a z difference because
    /// the ground plane is x/z.
    /// </summary>
    private float xDist;
    private float yDist;
    /// <summary>
    /// Horizontal distance only; height is compared separately against verticalConflictDistance.
    /// </summary>
    private float separation;
    private float conflictDistance;
    /// <summary>
    /// Pairs within conflictDistance while both move at 30 or less are handled by giving way; if
    /// either is faster, the pair is tested for a crash instead.
    /// </summary>
    private float conflictSpeed = 30f;
    /// <summary>
    /// Largest height difference at which two planes inside conflictDistance count as colliding.
    /// </summary>
    private float verticalConflictDistance = 25f;

    /// <summary>
    /// Bearings are in degrees, 0 along +z and 90 along +x; relative bearings are folded into
    /// 0..180 by collisionCheck.
    /// </summary>
    private float dX;
    private float dZ;
    private float bearingA;
    private float bearingB;
    private float relativeBearingA;
    private float relativeBearingB;
    private float positiveRelativeBearingA;
    private float positiveRelativeBearingB;

    /// <summary>
    /// Set by collisionCheck to the pair under test and read by createCrash, which takes no
    /// arguments; createCrash acts on whatever pair was last stored here, so it must run straight
    /// after these are set.
    /// </summary>
    private GameObject aircraftGameObjectA;
    private GameObject aircraftGameObjectB;

    private Aircraft aircraftScriptA;
    private Aircraft aircraftScriptB;

    //***************************
    // debug functions
    //***************************

    public bool showPopup = true;

    /// <summary>
    /// Builds the scene state in a fixed order: repeating timers, popups and counters, equipment
    /// lists, references to main and the score-board widgets, then the 30-plane pool, gate
    /// occupancy, the parked departures, windsocks, tower-cab state and audio volumes. The
    /// equipment lists must exist before the pool loop because each Aircraft is given those list
    /// objects.
    /// </summary>
    private void Start()
    {
        // Methods are started by name string, so renaming UpdateTest or checkNumPlanesWaiting
        // breaks these calls. UpdateTest repeats every 0.1 s and checkNumPlanesWaiting every
        // second, both first firing after 0.01 s.
        InvokeRepeating("UpdateTest", 0.01f, 0.1f);
        InvokeRepeating("checkNumPlanesWaiting", 0.01f, 1f);

        GameManager.activeAirport = this;
        Stats.reset();

        settings.SetActive(false);
        popupQuit.SetActive(false);
        popupPause.SetActive(false);
        popupGameOver.SetActive(false);

        // Modes without a counter hide the counter canvas. move100 starts its counter at 100,
        // while timeTrial only sets its label here and gets its value from
        // updateTimeElapsedCounter.
        if (GameManager.gameMode == GameMode.buildingTraffic || GameManager.gameMode == GameMode.continuousPlay) {
            counterCanvas.SetActive(false);
        }

        if (GameManager.gameMode == GameMode.move100) {
            counterLabelText.text = "PLANES LEFT";
            counterValueText.text = "100";
        } else if (GameManager.gameMode == GameMode.timeTrial) {
            counterLabelText.text = "TIME LEFT";
        }

        // Each list is filled in gate order, so index 0 is gate 1. jeepList is filled the same way
        // even though it is not declared among the fields listed here.
        gateList.AddRange(new GameObject[] { gate1, gate2, gate3, gate4, gate5, gate6, gate7, gate8, gate9 });
        jeepList.AddRange(new GameObject[] { jeep1, jeep2, jeep3, jeep4, jeep5, jeep6, jeep7, jeep8, jeep9 });
        tankerList.AddRange(new GameObject[] { tanker1, tanker2, tanker3, tanker4, tanker5, tanker6, tanker7, tanker8, tanker9 });
        cargoTruckList.AddRange(new GameObject[] { cargoTruck1, cargoTruck2, cargoTruck3, cargoTruck4, cargoTruck5, cargoTruck6, cargoTruck7, cargoTruck8, cargoTruck9 });

        // main.fieldElevation is set for this scene before any plane is activated.
        main = GameObject.Find("main").GetComponent<Main>();
        main.activeAirport = this;
        main.fieldElevation = 6.8f;
        aircraftParent = GameObject.Find("aircraftParent");

        // These lookups replace whatever the inspector assigned, so each named object must exist
        // in the scene or GetComponent is called on a missing object.
        cameraSlider = GameObject.Find("cameraSlider").GetComponent<Slider>();
        sanitySlider = GameObject.Find("sanitySlider").GetComponent<Slider>();
        scoreText = GameObject.Find("ScoreText").GetComponent<Text>();
        landingsText = GameObject.Find("LandingsText").GetComponent<Text>();
        takeoffsText = GameObject.Find("TakeoffsText").GetComponent<Text>();
        mishapsText = GameObject.Find("MishapsText").GetComponent<Text>();
        timeElapsedText = GameObject.Find("TimeElapsedText").GetComponent<Text>();

        // Stats is reset a second time, and the score board is then filled from the reset values;
        // the sanity slider starts at Stats.sessionSanity.
        Stats.reset();
        scoreText.text = "SCORE  " + Stats.sessionScore.ToString();
        landingsText.text = "LANDINGS  " + Stats.sessionLandings.ToString();
        takeoffsText.text = "TAKEOFFS  " + Stats.sessionTakeoffs.ToString();
        mishapsText.text = "MISHAPS  " + Stats.sessionMishaps.ToString();
        timeElapsedText.text = "TIME ELAPSED  " + Stats.sessionTimeElapsed.ToString();
        sanitySlider.value = Stats.sessionSanity;

        pauseButton.SetActive(true);
        playButton.SetActive(false);

        // cam1 is the starting view; main.rain is pointed at it later in this method.
        cam1.enabled = true;
        cam2.enabled = false;
        cam3.enabled = false;

        myClickScript = GetComponent<clickScript>();
        sounds = GetComponent<Sounds>();

        // every plane starts out hidden, parked in the sky, until it's needed
        Vector3 parkingPosition = new Vector3(6643f, 400f, 2660f);
        Quaternion parkingRotation = Quaternion.Euler(new Vector3(350f, 350f, 0f));

        // Fills the pool of numPlanes (30) planes. Each slot i gets one plane, one Aircraft entry
        // and one label, each added to its own list, so index i refers to the same aircraft
        // everywhere in the class.
        for (int i = 0; i < numPlanes; i++) {
            GameObject prefab = Original747;
            int planeChoice;

            // Vancouver draws from five floatplane prefabs (integer Random.Range excludes the
            // upper bound, so 1..5). Other airports draw 1..21, where 18–19 and 20–21 share a
            // prefab, giving DH8C and Concorde 2 chances in 21 against 1 in 21 for each other
            // entry.
            if (GameManager.airport == Airport.Vancouver) {
                // float planes only
                planeChoice = UnityEngine.Random.Range(1, 6);
                switch (planeChoice) {
                case 1:
                    prefab = C172F;
                    break;
                case 2:
                    prefab = DHC2F;
                    break;
                case 3:
                    prefab = DHC3F;
                    break;
                case 4:
                    prefab = DHC6F;
                    break;
                case 5:
                    prefab = CL215F;
                    break;
                }
            } else {
                planeChoice = UnityEngine.Random.Range(1, 22);
                switch (planeChoice) {
                case 1:
                    prefab = Original747;
                    break;
                case 2:
                    prefab = Red747;
                    break;
                case 3:
                    prefab = Arc757;
                    break;
                case 4:
                    prefab = Peak757;
                    break;
                case 5:
                    prefab = Revolven757;
                    break;
                case 6:
                    prefab = blueDH8;
                    break;
                case 7:
                    prefab = redDH8;
                    break;
                case 8:
                    prefab = Original767;
                    break;
                case 9:
                    prefab = BlueStar767;
                    break;
                case 10:
                    prefab = SlamJet767;
                    break;
                case 11:
                    prefab = StarBurst767;
                    break;
                case 12:
                    prefab = OriginalA320;
                    break;
                case 13:
                    prefab = redA320;
                    break;
                case 14:
                    prefab = A380a;
                    break;
                case 15:
                    prefab = A380b;
                    break;
                case 16:
                    prefab = B787a;
                    break;
                case 17:
                    prefab = B787b;
                    break;
                case 18:
                case 19:
                    prefab = DH8C;
                    break;
                case 20:
                case 21:
                    prefab = Concorde;
                    break;
                }
            }

            // Each plane is created inactive at the parking spot and kept for reuse;
            // instantiateAnAircraft and createGatedPlanes activate a free slot rather than
            // creating new objects.
            GameObject plane = Instantiate(prefab, parkingPosition, parkingRotation) as GameObject;
            plane.SetActive(false);
            aircraftList.Add(plane);
            plane.transform.parent = aircraftParent.transform;

            // Every prefab needs a child named PilotCam with a Camera; it is disabled so only the
            // tower cameras render at start.
            Camera pilotCam = plane.transform.Find("PilotCam").GetComponent<Camera>();
            pilotCam.enabled = false;

            // arrayPos = i ties the script to its slot; collisionCheck stores these numbers in
            // stopForTraffic and holdingAircraft, and createCrash indexes aircraftScriptList with
            // them.
            Aircraft aircraftScript = plane.GetComponent<Aircraft>();
            aircraftScript.arrayPos = i;
            aircraftScript.airportScript = this;
            aircraftScriptList.Add(aircraftScript);
            aircraftScript.gateList = gateList;
            aircraftScript.jeepList = jeepList;
            aircraftScript.tankerList = tankerList;
            aircraftScript.cargoTruckList = cargoTruckList;

            // Reuses planeChoice from the prefab switch, so each case here must match the case
            // above that chose the model.
            if (GameManager.airport == Airport.Vancouver) {
                switch (planeChoice) {
                case 1:
                    aircraftScript.aircraftType = AircraftType.C172F;
                    aircraftScript.airline = "STB";
                    break;
                case 2:
                    aircraftScript.aircraftType = AircraftType.DHC2F;
                    aircraftScript.airline = "INF";
                    break;
                case 3:
                    aircraftScript.aircraftType = AircraftType.DHC3F;
                    aircraftScript.airline = "STM";
                    break;
                case 4:
                    aircraftScript.aircraftType = AircraftType.DHC6F;
                    aircraftScript.airline = "CPR";
                    break;
                case 5:
                    aircraftScript.aircraftType = AircraftType.CL215F;
                    aircraftScript.airline = "NTM";
                    break;
                }
            } else {
                switch (planeChoice) {
                case 1:
                    aircraftScript.aircraftType = AircraftType.B747;
                    aircraftScript.airline = "FTJ";
                    break;
                case 2:
                    aircraftScript.aircraftType = AircraftType.B747;
                    aircraftScript.airline = "BZZ";
                    break;
                case 3:
                    aircraftScript.aircraftType = AircraftType.B757;
                    aircraftScript.airline = "STM";
                    break;
                case 4:
                    aircraftScript.aircraftType = AircraftType.B757;
                    aircraftScript.airline = "INF";
                    break;
                case 5:
                    aircraftScript.aircraftType = AircraftType.B757;
                    aircraftScript.airline = "CPR";
                    break;
                case 6:
                    aircraftScript.aircraftType = AircraftType.DH8;
                    aircraftScript.airline = "FTJ";
                    break;
                case 7:
                    aircraftScript.aircraftType = AircraftType.DH8;
                    aircraftScript.airline = "BZZ";
                    break;
                case 8:
                    aircraftScript.aircraftType = AircraftType.B767;
                    aircraftScript.airline = "FTJ";
                    break;
                case 9:
                    aircraftScript.aircraftType = AircraftType.B767;
                    aircraftScript.airline = "BLS";
                    break;
                case 10:
                    aircraftScript.aircraftType = AircraftType.B767;
                    aircraftScript.airline = "SLJ";
                    break;
                case 11:
                    aircraftScript.aircraftType = AircraftType.B767;
                    aircraftScript.airline = "STB";
                    break;
                case 12:
                    aircraftScript.aircraftType = AircraftType.A320;
                    aircraftScript.airline = "FTJ";
                    break;
                case 13:
                    aircraftScript.aircraftType = AircraftType.A320;
                    aircraftScript.airline = "BZZ";
                    break;
                case 14:
                    aircraftScript.aircraftType = AircraftType.A380;
                    aircraftScript.airline = "NTM";
                    break;
                case 15:
                    aircraftScript.aircraftType = AircraftType.A380;
                    aircraftScript.airline = "STL";
                    break;
                case 16:
                    aircraftScript.aircraftType = AircraftType.B787;
                    aircraftScript.airline = "NTM";
                    break;
                case 17:
                    aircraftScript.aircraftType = AircraftType.B787;
                    aircraftScript.airline = "STL";
                    break;
                case 18:
                case 19:
                    aircraftScript.aircraftType = AircraftType.DH8C;
                    aircraftScript.airline = "BZZ";
                    break;
                case 20:
                case 21:
                    aircraftScript.aircraftType = AircraftType.Concorde;
                    aircraftScript.airline = "NTM";
                    break;
                }
            }

            // Runs once aircraftType and airline have been set on the script.
            SetAircraftProperties.setAircraftProperties(aircraftScript);

            // Labels start inactive with their plane; their text starts as an arrival tag, and
            // createGatedPlanes replaces it with READY for parked departures.
            GameObject label = Instantiate(acLabel, parkingPosition, parkingRotation) as GameObject;
            label.SetActive(false);
            aircraftLabelList.Add(label);
            label.transform.SetParent(aircraftParent.transform);
            Text labelText = label.transform.Find("DataTagPanel/SuperText").GetComponent<Text>();
            labelText.text = "ARR\nRWY 30";
            aircraftScript.aircraftLabel = label;
        }

        myClickScript.activePlane = aircraftList[0];

        // Gate occupancy at start: gates 5, 8 and 9 are marked taken and the rest free, except at
        // LaGuardia, where 8 and 9 are free too. createGatedPlanes then marks gates 1–4 taken as
        // it parks planes there.
        GateManager.initialize();
        GateManager.gate1.taken = false;
        GateManager.gate2.taken = false;
        GateManager.gate3.taken = false;
        GateManager.gate4.taken = false;
        GateManager.gate5.taken = true;
        GateManager.gate6.taken = false;
        GateManager.gate7.taken = false;
        GateManager.gate8.taken = true;
        GateManager.gate9.taken = true;

        if (GameManager.airport == Airport.LaGuardia) {
            GateManager.gate8.taken = false;
            GateManager.gate9.taken = false;
        }

        // All jeeps start disabled; createGatedPlanes re-enables the jeep of each gate where it
        // parks a plane.
        for (int i = 0; i < jeepList.Count; i++) {
            jeepList[i].GetComponent<JeepMotion>().enabled = false;
        }

        // Arrivals are released by instantiateAnAircraft, called by name every second starting one
        // second from now.
        InvokeRepeating("instantiateAnAircraft", 1f, 1f);

        // Parks departures at gates 1 to 4. No plane is active yet, so each call takes the next
        // free slot and they fill slots 0 to 3.
        createGatedPlanes(1, 1);
        createGatedPlanes(2, 1);
        createGatedPlanes(3, 1);
        createGatedPlanes(4, 1);

        // gateList indices 5 to 8 are gates 6 to 9; the door arm and the gate height script of
        // each are told once to change door state.
        for (int i = 5; i <= 8; i++) {
            gateList[i].transform.FindChild("PivotArm").GetComponent<DoorScript>().ChangeDoorState();
        }
        for (int i = 5; i <= 8; i++) {
            gateList[i].GetComponent<GateHeightScript>().ChangeDoorState();
        }

        // Found by path; UpdateTest spins it on every call.
        radar = GameObject.Find("Airport/Tower/radar");
        main.rain.Camera = cam1;

        // point the windsocks for the active traffic pattern
        switch (GameManager.airport) {
        case Airport.KingstonJamaica:
            // Each airport passes both windsocks three angles that differ by 180 degrees between
            // the two traffic patterns, e.g. 133/113/93 against 313/293/273. Kingston uses the
            // first set for PatternA, while Toronto Island uses it for PatternB.
            if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
                GameObject.Find("windsock1").GetComponent<Wind>().setParams(133f, 113f, 93f);
                GameObject.Find("windsock2").GetComponent<Wind>().setParams(133f, 113f, 93f);
            } else {
                GameObject.Find("windsock1").GetComponent<Wind>().setParams(313f, 293f, 273f);
                GameObject.Find("windsock2").GetComponent<Wind>().setParams(313f, 293f, 273f);
            }
            break;
        case Airport.TorontoIsland:
            if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
                GameObject.Find("windsock1").GetComponent<Wind>().setParams(133f, 113f, 93f);
                GameObject.Find("windsock2").GetComponent<Wind>().setParams(133f, 113f, 93f);
            } else {
                GameObject.Find("windsock1").GetComponent<Wind>().setParams(313f, 293f, 273f);
                GameObject.Find("windsock2").GetComponent<Wind>().setParams(313f, 293f, 273f);
            }
            break;
        case Airport.RockyMountain:
            if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
                GameObject.Find("windsock1").GetComponent<Wind>().setParams(185f, 165f, 145f);
                GameObject.Find("windsock2").GetComponent<Wind>().setParams(185f, 165f, 145f);
            } else {
                GameObject.Find("windsock1").GetComponent<Wind>().setParams(5f, 345f, 325f);
                GameObject.Find("windsock2").GetComponent<Wind>().setParams(5f, 345f, 325f);
            }
            break;
        case Airport.LaGuardia:
            if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternB) {
                GameObject.Find("windsock1").GetComponent<Wind>().setParams(285f, 265f, 245f);
                GameObject.Find("windsock2").GetComponent<Wind>().setParams(285f, 265f, 245f);
            } else {
                GameObject.Find("windsock1").GetComponent<Wind>().setParams(105f, 85f, 65f);
                GameObject.Find("windsock2").GetComponent<Wind>().setParams(105f, 85f, 65f);
            }
            break;
        // Vancouver looks up and sets windsock1 only.
        case Airport.Vancouver:
            if (GameManager.trafficPattern == GameManager.TrafficPattern.PatternA) {
                GameObject.Find("windsock1").GetComponent<Wind>().setParams(110f, 90f, 70f);
            } else {
                GameObject.Find("windsock1").GetComponent<Wind>().setParams(290f, 270f, 250f);
            }
            break;
        }

        // The overlay is turned off here, and towerCabOff below turns it back on when the control
        // room is off.
        radarCam = GameObject.Find("radarCams/radarCam");
        ASDECam = GameObject.Find("radarCams/ASDECam");
        radarOverlayDisplays.SetActive(false);

        GameManager.stopIntroMusic();

        if (Main.controlRoom == ControlRoom.on) {
            towerCabOn();
        } else {
            towerCabOff();
        }

        // Time.timeScale is global and carries over from a scene left while paused, so it is reset
        // to 1 here.
        Time.timeScale = 1f;

        // GetComponents returns this object's AudioSources in component order, which must match
        // the 0..3 order described at the audioSources field; index 3 shares the sounds volume
        // with index 1.
        audioSources = GetComponents<AudioSource>();
        audioSources[0].volume = GameManager.musicVol;
        audioSources[1].volume = GameManager.soundsVol;
        audioSources[2].volume = GameManager.voicesVol;
        audioSources[3].volume = GameManager.soundsVol;
    }

    /// <summary>
    /// Builds a random call sign: one of five airline codes, a space, and a number from 100 to 999.
    /// Range(1, 6) yields 1..5, so every draw hits a case and the initial value is always replaced;
    /// a draw of 3 and 482 gives BLS 482.
    /// </summary>
    private string gimmeAFlightNumber()
    {
        string airlineCode = "FAIL ";

        switch (UnityEngine.Random.Range(1, 6)) {
        case 1:
            airlineCode = "SLJ";
            break;
        case 2:
            airlineCode = "STB";
            break;
        case 3:
            airlineCode = "BLS";
            break;
        case 4:
            airlineCode = "BJT";
            break;
        case 5:
            airlineCode = "BGJ";
            break;
        }

        string flightNumber = UnityEngine.Random.Range(100, 1000).ToString();
        return airlineCode + " " + flightNumber;
    }

    /// <summary>
    /// Runs every 0.1 s: collision check first, then the radar sweep, sanity drift, elapsed-time
    /// clock and radar display rotation. The clock depends on this 0.1 s period, since
    /// updateTimeElapsedCounter adds a fixed 0.1 on each call.
    /// </summary>
    private void UpdateTest()
    {
        collisionCheck();
        radar.transform.Rotate(0f, 120f * 0.1f, 0f);
        // adjustSanitySlider subtracts its argument, so this small positive value lowers
        // Stats.sessionSanity toward 0, the green end. Time.deltaTime here is the length of the
        // frame in which the invoke fires, not the 0.1 s interval.
        adjustSanitySlider(Time.deltaTime * 0.01f);
        updateTimeElapsedCounter();

        // turn the radar displays to match the direction of the active camera
        float radarAngle = 0f;
        // Each camera's yaw is negated and offset, by 93 for the tower and threshold cameras and
        // by 68 for the sky camera; e.g. a tower yaw of 30 gives a display roll of 63 degrees.
        // With no camera enabled the displays return to 0.
        if (cam1.enabled) {
            radarAngle = -towerCam.transform.localEulerAngles.y + 93f;
        } else if (cam2.enabled) {
            radarAngle = -thresholdCam.transform.localEulerAngles.y + 93f;
        } else if (cam3.enabled) {
            radarAngle = -skyCam.transform.localEulerAngles.y + 68f;
        } else {
            radarAngle = 0f;
        }

        Quaternion radarRotation = new Quaternion();
        // Only the z (roll) component follows the camera; the first two components are both taken
        // from the display camera's own local x angle.
        radarRotation.eulerAngles = new Vector3(radarCam.transform.localEulerAngles.x, radarCam.transform.localEulerAngles.x, radarAngle);
        radarCam.transform.rotation = radarRotation;

        Quaternion asdeRotation = new Quaternion();
        asdeRotation.eulerAngles = new Vector3(ASDECam.transform.localEulerAngles.x, ASDECam.transform.localEulerAngles.x, radarAngle);
        ASDECam.transform.rotation = asdeRotation;
    }

    /// <summary>
    /// Called every second. It counts ticks, and when the count reaches the current wait it resets
    /// the count, draws the next wait and activates the first inactive pooled plane as an arrival.
    /// Example: busyness 4 and a draw of 10 give 35 + 10 − 8 = 37 ticks; at busyness 15 the
    /// shortest wait is 35 + 1 − 30 = 6. When every slot is active, no plane is released but a new
    /// wait is still drawn.
    /// </summary>
    private void instantiateAnAircraft()
    {
        aircraftInstantiateCounter++;

        // only release a new arrival once the random wait is over.  busier traffic means shorter waits.
        if (aircraftInstantiateCounter != currentRandomInstantiateNumber) {
            return;
        }
        aircraftInstantiateCounter = 0f;
        currentRandomInstantiateNumber = 35 + UnityEngine.Random.Range(1, 21) - GameManager.busyness * 2f;

        for (int i = 0; i < numPlanes; i++) {
            if (aircraftList[i].activeSelf) {
                continue;
            }

            aircraftList[i].SetActive(true);
            Aircraft aircraftScript = aircraftList[i].GetComponent<Aircraft>();
            SetAircraftProperties.setArrivalPath(aircraftScript);
            // The label appears only when tags are always on; otherwise it stays hidden until
            // setTagsOn or another label change shows it.
            if (GameManager.aircraftLabelSetting == AicraftLabelSetting.alwaysOn) {
                aircraftLabelList[i].SetActive(true);
            }
            aircraftScript.resetAircraft();
            aircraftScript.targetPropSpeed = 1440f;
            // Leaving the loop after the first free slot releases at most one plane per wait.
            break;
        }
    }

    /// <summary>
    /// Takes the first inactive pooled plane and parks it at the given gate as a departure waiting
    /// for taxi. The plane is stopped, its child named radar is deactivated, and it is placed and
    /// headed for that gate at the current airport, with the gate door closed and the gate's jeep
    /// connected. The apron number is stored on the plane but not used further here. If no slot is
    /// free nothing happens; a gate number with no case for the airport leaves position and heading
    /// as they were.
    /// </summary>
    private void createGatedPlanes(int gate, int apron)
    {
        for (int i = 0; i < numPlanes; i++) {
            if (aircraftList[i].activeSelf) {
                continue;
            }

            GameObject plane = aircraftList[i];
            plane.SetActive(true);
            // The label is shown regardless of the label setting; setTagsOff likewise keeps labels
            // of requestingTaxi planes on.
            aircraftLabelList[i].SetActive(true);

            Aircraft aircraftScript = plane.GetComponent<Aircraft>();
            // Sound volume and the prop speed target are zeroed during setup; the prop target is
            // set back to 1440 at the end of this method.
            aircraftScript.baseSoundVolume = 0f;
            aircraftScript.targetPropSpeed = 0f;

            GameObject planeRadar = aircraftScript.transform.FindChild("radar").gameObject;
            planeRadar.SetActive(false);

            aircraftScript.gate = gate;
            aircraftScript.apron = apron;

            Transform planeTransform = plane.transform;
            AircraftType type = aircraftScript.aircraftType;

            // park the plane at its gate
            switch (GameManager.airport) {
            // Positions pass through AdjustPositionByAngle with the aircraft type and a gate
            // angle, so the spot can differ by aircraft type around the same gate point. y is 0,
            // and the rotation uses the same 359.9 pitch for every gate.
            case Airport.KingstonJamaica:
                switch (gate) {
                case 1:
                    GateManager.gate1.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(4883.5f, type, 22.5f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5237.5f, type, 22.5f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 22.5f, 0f);
                    break;
                case 2:
                    GateManager.gate2.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(5053.1f, type, 22.5f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5168.5f, type, 22.5f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 22.5f, 0f);
                    break;
                case 3:
                    GateManager.gate3.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(5222.2f, type, 22.5f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5099.8f, type, 22.5f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 22.5f, 0f);
                    break;
                case 4:
                    GateManager.gate4.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(5394.1f, type, 22.5f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5030.1f, type, 22.5f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 22.5f, 0f);
                    break;
                case 6:
                    GateManager.gate6.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(4993.2f, type, 202.5f), 0f, AdjustPositionByAngle.adjustInstantiationZ(4360.7f, type, 22.5f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 22.5f, 0f);
                    break;
                case 7:
                    GateManager.gate7.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(5126.7f, type, 202.5f), 0f, AdjustPositionByAngle.adjustInstantiationZ(4314.5f, type, 22.5f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 22.5f, 0f);
                    break;
                }
                break;
            case Airport.TorontoIsland:
                switch (gate) {
                case 1:
                    GateManager.gate1.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(4290f, type, 5f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5209f, type, 5f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 5f, 0f);
                    break;
                case 2:
                    GateManager.gate2.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(4443f, type, 350f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5238f, type, 350f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 350f, 0f);
                    break;
                case 3:
                    GateManager.gate3.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(4620.6f, type, 350f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5270.4f, type, 350f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 350f, 0f);
                    break;
                case 4:
                    GateManager.gate4.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(4797.4f, type, 350f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5301.8f, type, 350f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 350f, 0f);
                    break;
                }
                break;
            case Airport.RockyMountain:
                switch (gate) {
                case 1:
                    GateManager.gate1.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(13716.3f, type, 35f), 0f, AdjustPositionByAngle.adjustInstantiationZ(51.8f, type, 35f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 35f, 0f);
                    break;
                case 2:
                    GateManager.gate2.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(13832.2f, type, 35f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-117.6f, type, 35f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 35f, 0f);
                    break;
                case 3:
                    GateManager.gate3.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(14018.8f, type, 35f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-206f, type, 35f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 35f, 0f);
                    break;
                case 4:
                    GateManager.gate4.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(14184.1f, type, 35f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-325.8f, type, 35f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 35f, 0f);
                    break;
                }
                break;
            case Airport.LaGuardia:
                switch (gate) {
                case 1:
                    GateManager.gate1.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(13835.3f, type, 73f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-837f, type, 73f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 73f, 0f);
                    break;
                case 2:
                    GateManager.gate2.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(13776.5f, type, 87f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-626f, type, 87f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 87f, 0f);
                    break;
                case 3:
                    GateManager.gate3.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(13836.2f, type, 166f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-518.3f, type, 166f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 166f, 0f);
                    break;
                case 4:
                    GateManager.gate4.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(13948.1f, type, 226f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-591.7f, type, 226f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 226f, 0f);
                    break;
                case 6:
                    GateManager.gate6.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(14353.8f, type, 136f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-591.9f, type, 136f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 136f, 0f);
                    break;
                case 7:
                    GateManager.gate7.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(14464.5f, type, 203f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-545.1f, type, 203f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 203f, 0f);
                    break;
                case 8:
                    GateManager.gate8.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(14503.3f, type, 288f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-663.6f, type, 288f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 288f, 0f);
                    break;
                case 9:
                    GateManager.gate9.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(14433.2f, type, 280f), 0f, AdjustPositionByAngle.adjustInstantiationZ(-847.3f, type, 280f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 280f, 0f);
                    break;
                }
                break;
            case Airport.Vancouver:
                switch (gate) {
                case 1:
                    GateManager.gate1.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(4759.8f, type, 223f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5441.8f, type, 223f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 223f, 0f);
                    break;
                case 2:
                    GateManager.gate2.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(4717.6f, type, 223f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5484.6f, type, 223f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 223f, 0f);
                    break;
                case 3:
                    GateManager.gate3.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(4634.5f, type, 223f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5559.3f, type, 223f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 223f, 0f);
                    break;
                case 4:
                    GateManager.gate4.taken = true;
                    planeTransform.position = new Vector3(AdjustPositionByAngle.adjustInstantiationX(4600.8f, type, 223f), 0f, AdjustPositionByAngle.adjustInstantiationZ(5594.2f, type, 223f));
                    planeTransform.rotation = Quaternion.Euler(359.9f, 223f, 0f);
                    break;
                }
                break;
            }

            // Speed and its assigned value are set together, as are heading and headingAssigned
            // below, so the current and target values agree at the gate.
            aircraftScript.speed = aircraftScript.speedAssigned = 0f;

            // the plane faces the gate it's parked at
            switch (GameManager.airport) {
            // Headings by airport and gate; a gate number without a case keeps the plane's
            // previous heading.
            case Airport.KingstonJamaica:
                switch (gate) {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    aircraftScript.heading = aircraftScript.headingAssigned = 22.5f;
                    break;
                case 6:
                case 7:
                    aircraftScript.heading = aircraftScript.headingAssigned = 202.5f;
                    break;
                }
                break;
            case Airport.TorontoIsland:
                switch (gate) {
                case 1:
                    aircraftScript.heading = aircraftScript.headingAssigned = 5f;
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                    aircraftScript.heading = aircraftScript.headingAssigned = 350f;
                    break;
                }
                break;
            case Airport.RockyMountain:
                switch (gate) {
                case 1:
                case 2:
                case 3:
                case 4:
                    aircraftScript.heading = aircraftScript.headingAssigned = 35f;
                    break;
                }
                break;
            case Airport.LaGuardia:
                switch (gate) {
                case 1:
                    aircraftScript.heading = aircraftScript.headingAssigned = 73f;
                    break;
                case 2:
                    aircraftScript.heading = aircraftScript.headingAssigned = 87f;
                    break;
                case 3:
                    aircraftScript.heading = aircraftScript.headingAssigned = 166f;
                    break;
                case 4:
                    aircraftScript.heading = aircraftScript.headingAssigned = 226f;
                    break;
                case 6:
                    aircraftScript.heading = aircraftScript.headingAssigned = 136f;
                    break;
                case 7:
                    aircraftScript.heading = aircraftScript.headingAssigned = 203f;
                    break;
                case 8:
                    aircraftScript.heading = aircraftScript.headingAssigned = 288f;
                    break;
                case 9:
                    aircraftScript.heading = aircraftScript.headingAssigned = 280f;
                    break;
                }
                break;
            case Airport.Vancouver:
                switch (gate) {
                case 1:
                case 2:
                case 3:
                case 4:
                    aircraftScript.heading = aircraftScript.headingAssigned = 223f;
                    break;
                }
                break;
            }

            // With speed 0 and phase requestingTaxi, checkNumPlanesWaiting counts this plane as
            // waiting, and setTagsOff keeps its label visible.
            aircraftScript.flightPhase = FlightPhase.requestingTaxi;
            aircraftScript.airborne = false;
            aircraftScript.aircraftLabel = aircraftLabelList[i];
            // The label's text component is cached on the script and set to READY, replacing the
            // arrival text set in Start.
            aircraftScript.aircraftLabelText = aircraftLabelList[i].transform.Find("DataTagPanel/SuperText").GetComponent<Text>();
            aircraftScript.aircraftLabelText.text = "READY";

            // gateList[gate - 1] converts the 1-based gate number to a list index, so gate 0 or a
            // gate above 9 is out of range.
            DoorScript door = gateList[gate - 1].transform.FindChild("PivotArm").GetComponent<DoorScript>();
            door.open = false;

            GateHeightScript gateHeight = gateList[gate - 1].GetComponent<GateHeightScript>();
            gateHeight.open = false;
            gateHeight.gateAngle = aircraftScript.gateAngle;

            // hook the pushback jeep up to the plane
            JeepMotion jeep = jeepList[gate - 1].GetComponent<JeepMotion>();
            // The jeep of the same gate is bound to this plane, marked connected and re-enabled
            // after Start disabled all jeeps, with a negative wheel-speed target.
            jeep.aircraft = aircraftScript;
            jeep.state = "connected";
            jeep.enabled = true;
            jeep.targetJeepWheelSpeed = -300f;

            aircraftScript.targetPropSpeed = 1440f;
            // Only one plane per call: the loop ends after the first free slot.
            break;
        }
    }

    /// <summary>
    /// Tests every unordered pair of active planes once per call. Pairs where both are stopped are
    /// skipped. Inside conflict distance, slow pairs decide who gives way, while a pair in which
    /// either plane is faster than conflictSpeed is tested for a crash. Pairs beyond 1.1 times the
    /// distance release any give-way between them, and between 1.0 and 1.1 times nothing changes;
    /// with a distance of 100, a waiting plane is released only past 110. A crash, or a pair
    /// already both crashed, ends the whole check for this call.
    /// </summary>
    public void collisionCheck()
    {
        // so, this is a lazy loop.  i go through aircraft once only, in order.

        for (int i = 0; i < numPlanes; ++i)
        {
	    if (aircraftList[i].activeSelf == false) {
		continue;
	    }
	    aircraftGameObjectA = aircraftList[i];
	    aircraftScriptA = aircraftScriptList[i];

	    // Starting j at i + 1 tests each pair once and never pairs a plane with itself, so A
	    // always has the lower slot index.
	    for (int j = i + 1; j < numPlanes; ++j)
	    {
		if (aircraftList[j].activeSelf == false) {
		    continue;
		}
		aircraftGameObjectB = aircraftList[j];
		aircraftScriptB = aircraftScriptList[j];
		
		// skip two aircraft who are both stopped.
		if (aircraftScriptA.speed == 0 && aircraftScriptB.speed == 0) {
		    continue;
		}

		xDist = aircraftGameObjectB.transform.position.x - aircraftGameObjectA.transform.position.x;
		yDist = aircraftGameObjectB.transform.position.z - aircraftGameObjectA.transform.position.z;
		
		// Horizontal distance on the x/z ground plane; e.g. offsets of 30 and 40 give 50.
		separation = Mathf.Sqrt(xDist * xDist + yDist * yDist);

		// The pair's trigger distance is the sum of each plane's own conflictDistance.
		conflictDistance = aircraftScriptA.conflictDistance + aircraftScriptB.conflictDistance;

		// When both planes are at or below their taxi speed, the smaller bump distances are summed
		// instead; e.g. 40 + 60 = 100 would become 10 + 15 = 25 for bump distances of 10 and 15.
		if (aircraftScriptA.speed <= aircraftScriptA.taxiSpeed && aircraftScriptB.speed <= aircraftScriptB.taxiSpeed) {
		    conflictDistance = aircraftScriptA.bumpConflictDistance + aircraftScriptB.bumpConflictDistance;
		}

		// Give-way case: the planes are within distance and neither is faster than conflictSpeed
		// (30).
		if (separation < conflictDistance && aircraftScriptA.speed <= conflictSpeed && aircraftScriptB.speed <= conflictSpeed) {
		    // give way to one aircraft if they are closer.

		    dX = aircraftGameObjectB.transform.position.x - aircraftGameObjectA.transform.position.x;
		    dZ = aircraftGameObjectB.transform.position.z - aircraftGameObjectA.transform.position.z;
		    // Turns the direction from A to B into a compass-style bearing. 57.3 approximates
		    // degrees per radian, and negating atan2 and adding 90 puts 0 along +z and 90 along
		    // +x; B straight along +x from A gives atan2(0, dX) = 0, so bearing 90.
		    bearingA = (-Mathf.Atan2(dZ, dX)) * 57.3f + 90;
		    // The relative bearing is folded into 0..180, the angle between A's heading and the
		    // line to B on either side; bearing 350 with heading 10 gives 340, folded to 20.
		    relativeBearingA = (bearingA - aircraftScriptA.heading);
		    positiveRelativeBearingA = (relativeBearingA >= 0) ? relativeBearingA : -relativeBearingA;
		    if (positiveRelativeBearingA > 360) {
			positiveRelativeBearingA -= 360;
		    }
		    if (positiveRelativeBearingA > 180) {
			positiveRelativeBearingA = 360 - positiveRelativeBearingA;
		    }
		    // A plane in pushback moves tail first, so its angle is measured from the tail as 180
		    // minus the folded value.
		    if (aircraftScriptA.pushback == true) {
			positiveRelativeBearingA = 180 - positiveRelativeBearingA;
		    }

		    // Same calculation from B's point of view, with the offsets reversed.
		    dX = aircraftGameObjectA.transform.position.x - aircraftGameObjectB.transform.position.x;
		    dZ = aircraftGameObjectA.transform.position.z - aircraftGameObjectB.transform.position.z;
		    bearingB = (-Mathf.Atan2(dZ, dX)) * 57.3f + 90;
		    relativeBearingB = (bearingB - aircraftScriptB.heading);
		    positiveRelativeBearingB = (relativeBearingB >= 0) ? relativeBearingB : -relativeBearingB;
		    if (positiveRelativeBearingB > 360) {
			positiveRelativeBearingB -= 360;
		    }
		    if (positiveRelativeBearingB > 180) {
			positiveRelativeBearingB = 360 - positiveRelativeBearingB;
		    } 
		    if (aircraftScriptB.pushback == true) {
			positiveRelativeBearingB = 180 - positiveRelativeBearingB;
		    }

		    // The plane with the smaller angle, the one that has the other more nearly ahead,
		    // gives way: it records whom it waits for, the other records whom it holds, and its
		    // assigned heading is frozen at its current heading after the old one is saved.
		    // Example: A heading 0 with B due +z has angle 0; if B heads 90, A lies at B's bearing
		    // 180, angle 90, so A gives way. Equal angles, or a would-be giver already giving way,
		    // change nothing.
		    if (positiveRelativeBearingA < positiveRelativeBearingB && aircraftScriptA.givingWay == false) {
			aircraftScriptA.stopForTraffic = aircraftScriptB.arrayPos;
			aircraftScriptB.holdingAircraft = aircraftScriptA.arrayPos;
			aircraftScriptA.givingWay = true;
			aircraftScriptA.headingAssignedBeforeGivingWay = aircraftScriptA.headingAssigned;
			aircraftScriptA.headingAssigned = aircraftScriptA.heading;
		    } else if (positiveRelativeBearingB < positiveRelativeBearingA && aircraftScriptB.givingWay == false) {
			aircraftScriptB.stopForTraffic = aircraftScriptA.arrayPos;
			aircraftScriptA.holdingAircraft = aircraftScriptB.arrayPos;
			aircraftScriptB.givingWay = true;
			aircraftScriptB.headingAssignedBeforeGivingWay = aircraftScriptB.headingAssigned;
			aircraftScriptB.headingAssigned = aircraftScriptB.heading;
		    }

		    // A pair in which each waits on the other is released at once, with both saved
		    // headings restored.
		    if (aircraftScriptA.stopForTraffic == aircraftScriptB.arrayPos && aircraftScriptB.stopForTraffic == aircraftScriptA.arrayPos) {
			// both are waiting on each other, so release them
			aircraftScriptA.stopForTraffic = aircraftScriptB.stopForTraffic = -1;
			aircraftScriptA.givingWay = aircraftScriptB.givingWay = false;
			aircraftScriptA.headingAssigned= aircraftScriptA.headingAssignedBeforeGivingWay;
			aircraftScriptB.headingAssigned = aircraftScriptB.headingAssignedBeforeGivingWay;
		    }
		} else if (separation < conflictDistance) {
		    // check vertical conflicts and crash.  if any crashed do stuff.
		    if (Mathf.Abs(aircraftGameObjectA.transform.position.y - aircraftGameObjectB.transform.position.y) < verticalConflictDistance) {
			// Both planes already crashed: the return ends the check of every remaining pair for
			// this call, not just this pair.
			if (aircraftScriptA.crashed == true && aircraftScriptB.crashed == true) {
                            // nothing to do.  both involved aircraft have already crashed
			    return;
			}

			// A plane above 400 units exempts the pair from crashing, and the loop moves on to the
			// next pair.
			if (aircraftGameObjectA.transform.position.y > 400 || aircraftGameObjectB.transform.position.y > 400) {
			    Debug.Log ("one of the aircraft is high enough that there should be no crash.  call 'continue'");
			    continue;
			}
                        
			Debug.Log ( "Crash: a " + aircraftScriptA.speed + " " + aircraftScriptA.aircraftType + 
				    "; b " + aircraftScriptB.speed + " " + aircraftScriptB.aircraftType);

			// Both are marked crashed before createCrash, which reads the same aircraftScriptA/B
			// and aircraftGameObjectA/B fields set above.
			aircraftScriptA.crashed = true;
			aircraftScriptB.crashed = true;
			createCrash();

			// Limited modes end the shift five seconds later through a by-name Invoke, while
			// continuous play carries on. Sanity rises by 0.5 because adjustSanitySlider subtracts
			// its argument, and the return stops further checks, so at most one crash is processed
			// per call.
			if ((GameManager.gameMode == GameMode.buildingTraffic) || GameManager.gameMode == GameMode.timeTrial || GameManager.gameMode == GameMode.move100) {
			    Invoke("endGameDueCrash", 5);
			}
			adjustSanitySlider(-0.5f);
			return;
		    }
		    // go on to the next collision check to see if this aircraft is close to any other
		} else if (separation > conflictDistance * 1.1) {
		    // these aircraft are far enough apart that they don't need to stop for traffic anymore.
		    // i don't know why i need that *1.1, but it doesn't work without it
		    if (aircraftScriptA.givingWay == true && (aircraftScriptA.stopForTraffic == aircraftScriptB.arrayPos)) {
			// Only a give-way aimed at this pair's other plane is cleared; a plane waiting on some
			// third plane keeps waiting.
			aircraftScriptA.stopForTraffic = -1;
			aircraftScriptA.givingWay = false;
			aircraftScriptB.holdingAircraft = -1;
			aircraftScriptA.headingAssigned = aircraftScriptA.headingAssignedBeforeGivingWay;
		    } 
		    if (aircraftScriptB.givingWay == true && (aircraftScriptB.stopForTraffic == aircraftScriptA.arrayPos)) {
			aircraftScriptB.stopForTraffic = -1;
			aircraftScriptA.holdingAircraft = -1;
			aircraftScriptB.givingWay = false;
			aircraftScriptB.headingAssigned = aircraftScriptB.headingAssignedBeforeGivingWay;
		    } 
		}
	    }
        }
    }

    /// <summary>
    /// Handles the crash of the pair left in the shared fields by collisionCheck. It hides their
    /// tags, drops any pilot camera, records the mishap and penalty, and releases planes that were
    /// giving way to either of them. It then spawns timed explosions and moving debris, removes
    /// both aircraft and plays the explosion sound.
    /// </summary>
    private void createCrash()
    {
	// just to be safe
	aircraftScriptA.aircraftLabel.SetActive(false);
	aircraftScriptB.aircraftLabel.SetActive(false);

	// If some aircraft's pilot camera is active and neither cam1 nor cam2 is on, the view first
	// switches back to cam1. The pilot camera is then disabled and the reference cleared,
	// whichever aircraft it belonged to.
	if (main.aircraftWithActiveCamera != null) {
	    if (!(cam1.enabled || cam2.enabled)) {
		// make sure a camera on an aircraft that will immediately be destroyed can't be active.
		toggleCameras(1);
	    }
	    Camera aircraftCam = main.aircraftWithActiveCamera.transform.Find("PilotCam").GetComponent<Camera>();
	    aircraftCam.enabled = false;
	    main.aircraftWithActiveCamera = null;
	}

	// adjustMishaps also runs the crash achievement check; the 2000-point penalty cannot push the
	// score below 0, because adjustScore clamps it.
	adjustMishaps(1);
	adjustScore(-2000);

	// if they were waiting on each other, make sure to adjust everything about them so the planes don't stop waiting for each other.
	if (aircraftScriptA.holdingAircraft != -1) {
	    // holdingAircraft is a slot index into aircraftScriptList, with -1 meaning none; the held
	    // plane's wait, give-way flag and assigned heading are restored so it is no longer waiting
	    // on a crashed plane.
	    aircraftScriptList[aircraftScriptA.holdingAircraft].stopForTraffic = -1;
	    aircraftScriptList[aircraftScriptA.holdingAircraft].givingWay = false;
	    aircraftScriptList[aircraftScriptA.holdingAircraft].headingAssigned = aircraftScriptList[aircraftScriptA.holdingAircraft].headingAssignedBeforeGivingWay;
	}

	if (aircraftScriptB.holdingAircraft != -1) {
	    aircraftScriptList[aircraftScriptB.holdingAircraft].stopForTraffic = -1;
	    aircraftScriptList[aircraftScriptB.holdingAircraft].givingWay = false;
	    aircraftScriptList[aircraftScriptB.holdingAircraft].headingAssigned = aircraftScriptList[aircraftScriptB.holdingAircraft].headingAssignedBeforeGivingWay;
	}
	
	// instantiate some explosions.
	explosion1 = Instantiate(explosion, aircraftGameObjectA.transform.position, aircraftGameObjectA.transform.localRotation) as GameObject;
	explosion2 = Instantiate(explosion, aircraftGameObjectB.transform.position, aircraftGameObjectB.transform.localRotation) as GameObject;
	// Explosions are destroyed after 3 seconds; the debris below lasts 15.
	Destroy(explosion1, 3);
	Destroy(explosion2, 3);
	// debris320 is the fallback for any aircraft type the switch does not list.
	GameObject debrisType = debris320;
	
	// pick a debris type based on aircraftScriptA.aircraftType
	switch(aircraftScriptA.aircraftType) {
	case AircraftType.A320:
	    debrisType = debris320;
	    break;
	case AircraftType.B747:
	    debrisType = debris747;
	    break;
	case AircraftType.B757:
	    debrisType = debris757;
	    break;
	case AircraftType.B767:
	    debrisType = debris767;
	    break;
	case AircraftType.DH8:
	    debrisType = debrisDH8;
	    break;
	case AircraftType.B787:
	    debrisType = debris767;
	    break;
	case AircraftType.A380:
	    debrisType = debris747;
	    break;
	case AircraftType.DH8C:
	    debrisType = debrisDH8;
	    break;
	case AircraftType.Concorde:
	    debrisType = debris757;
	    break;
	case AircraftType.C172F:
	    debrisType = debris_floater;
	    break;
	case AircraftType.DHC2F:
	    debrisType = debris_floater;
	    break;
	    case AircraftType.DHC3F:
	    debrisType = debris_floater;
	    break;
	    case AircraftType.DHC6F:
	    debrisType = debris_floater;
	    break;
	    case AircraftType.CL215F:
	    debrisType = debris_floater;
	    break;
	}
	
	debris1 = Instantiate(debrisType, aircraftGameObjectA.transform.position, aircraftGameObjectA.transform.localRotation) as GameObject;
	
	// this stuff is close to being repetitive...
	switch(aircraftScriptB.aircraftType) {
	case AircraftType.A320:
	    debrisType = debris320;
	    break;
	case AircraftType.B747:
	    debrisType = debris747;
	    break;
	case AircraftType.B757:
	    debrisType = debris757;
	    break;
	case AircraftType.B767:
	    debrisType = debris767;
	    break;
	case AircraftType.DH8:
	    debrisType = debrisDH8;
	    break;
	case AircraftType.B787:
	    debrisType = debris767;
	    break;
	case AircraftType.A380:
	    debrisType = debris747;
	    break;
	case AircraftType.DH8C:
	    debrisType = debrisDH8;
	    break;
	case AircraftType.Concorde:
	    debrisType = debris757;
	    break;
	case AircraftType.C172F:
	    debrisType = debris_floater;
	    break;
	case AircraftType.DHC2F:
	    debrisType = debris_floater;
	    break;
	    case AircraftType.DHC3F:
	    debrisType = debris_floater;
	    break;
	    case AircraftType.DHC6F:
	    debrisType = debris_floater;
	    break;
	    case AircraftType.CL215F:
	    debrisType = debris_floater;
	    break;
	}
	
	debris2 = Instantiate(debrisType, aircraftGameObjectB.transform.position, aircraftGameObjectB.transform.localRotation) as GameObject;
	
	// Each debris piece gets the crashed plane's horizontal velocity: x = cos(heading − 90) ×
	// speed and z = sin(90 − heading) × speed, i.e. sin and cos of the heading scaled by speed,
	// matching the bearing convention above. Heading 90 at speed 20 gives about (20, 0, 0). Every
	// child of the debris prefab needs a Rigidbody.
	foreach (Transform child in debris1.transform) {
	    child.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(
		Mathf.Cos((-90 + aircraftScriptA.heading) * Mathf.Deg2Rad) * aircraftScriptA.speed, 
		0f, 
		Mathf.Sin((90 - aircraftScriptA.heading) * Mathf.Deg2Rad) * aircraftScriptA.speed);
	}
	
	foreach (Transform child in debris2.transform) {
	    child.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(Mathf.Cos((-90 + aircraftScriptB.heading) * Mathf.Deg2Rad) * aircraftScriptB.speed, 
									      0f, 
									      Mathf.Sin((90 - aircraftScriptB.heading) * Mathf.Deg2Rad) * aircraftScriptB.speed);
	}

	Destroy(debris1, 15f);
	Destroy(debris2, 15f);
	// Both aircraft are removed only after their positions, headings and speeds have been used for
	// the effects above.
	aircraftScriptA.removeExpiredAircraft();
	aircraftScriptB.removeExpiredAircraft();

	sounds.playExplosion();
    }

    /// <summary>
    /// Adds the floor of value to the session score and clamps at 0; 12.7 adds 12, and a −2000
    /// penalty on a score of 1500 leaves 0. The text uses a SCORE: prefix, replacing the one
    /// written in Start.
    /// </summary>
    public override void adjustScore(float value) {
        Stats.sessionScore = Stats.sessionScore + Mathf.Floor(value);
        if ( Stats.sessionScore < 0 ) 
        {
            Stats.sessionScore = 0;
        }
        scoreText.text = "SCORE:  " + Stats.sessionScore.ToString();
    }

    /// <summary>
    /// Counts arrivals and updates the board, then lets takeActionForGameMode react to the new
    /// total, refreshes the move100 counter and checks achievements. For move100, 30 landings and
    /// 25 takeoffs show 45 planes left.
    /// </summary>
    public override void adjustLandings(int value) {
        Stats.sessionLandings = Stats.sessionLandings + value;
	Debug.Log("adjustLandings " + Stats.sessionLandings);

        landingsText.text = "ARRIVALS:  " + Stats.sessionLandings.ToString();

        takeActionForGameMode();

	// for move 100, update the counter
        if (GameManager.gameMode == GameMode.move100) {
	    float planesLeft = 100 - Stats.sessionLandings - Stats.sessionTakeoffs;
	    counterValueText.text = planesLeft.ToString();
        }

        GameManager.checkForAndSaveAchievements(this, MovementType.landing);
    }

    /// <summary>
    /// Mirror of adjustLandings for departures; both feed the same landings + takeoffs total that
    /// takeActionForGameMode and the move100 counter use.
    /// </summary>
    public override void adjustTakeoffs(int value) {
        Stats.sessionTakeoffs = Stats.sessionTakeoffs + value;
	Debug.Log("adjustTakeoffs " + Stats.sessionTakeoffs);

        takeoffsText.text = "DEPARTURES:  " + Stats.sessionTakeoffs.ToString();

        takeActionForGameMode();

	// for move 100, update the counter
        if (GameManager.gameMode == GameMode.move100) {
	    float planesLeft = 100 - Stats.sessionLandings - Stats.sessionTakeoffs;
	    counterValueText.text = planesLeft.ToString();
        }

        GameManager.checkForAndSaveAchievements(this, MovementType.takeoff);
    }

    /// <summary>
    /// Crash counter; achievements are checked on every change.
    /// </summary>
    public override void adjustMishaps(int value) {
        Stats.sessionMishaps = Stats.sessionMishaps + value;
        mishapsText.text = "CRASHES:  " + Stats.sessionMishaps.ToString();

        GameManager.checkForAndSaveCrashAchievements(this);
    }

    /// <summary>
    /// Advances the session clock by a fixed 0.1 s per call, matching the UpdateTest period, and
    /// shows elapsed time as m:ss. In timeTrial it also warns near 10 minutes, ends the game at 15
    /// minutes and writes a countdown.
    /// </summary>
    public override void updateTimeElapsedCounter() {
        Stats.sessionTimeElapsed += 0.1f;

	float minutes = Mathf.Floor(Stats.sessionTimeElapsed / 60f);
	float seconds = Mathf.Floor(Stats.sessionTimeElapsed % 60f);

	// The warning window is 2 seconds wide, so with 0.1 increments the notification is requested
	// on each of about 20 calls inside it.
	if (GameManager.gameMode == GameMode.timeTrial && Stats.sessionTimeElapsed >= 600.0 && Stats.sessionTimeElapsed <= 602.0) {
	    displayAchievementNotification("Only 5 minutes left!  Keep those planes moving!", false);
	}

	// At 900 s the game ends; later calls reach endGameDueSuccess again, which returns early
	// because the popup is already active.
	if (GameManager.gameMode == GameMode.timeTrial && Stats.sessionTimeElapsed >= 900.0) {
	    endGameDueSuccess();
	}

        // Seconds below 10 get a leading zero, so 125.3 s shows 2:05.
        if (seconds < 10) {
            timeElapsedText.text = "TIME ELAPSED:  " + minutes.ToString() + ":0" + seconds.ToString();
        } else {
            timeElapsedText.text = "TIME ELAPSED:  " + minutes.ToString() + ":" + seconds.ToString();
        }

	// for timeTrial mode, update the counter based on this function since there is no other event going on
	// over time in this mode.  run a count down instead
	if (GameManager.gameMode == GameMode.timeTrial) {
	    // the timer will only count down from 15:00, so we only need to worry about seconds.
	    // get the number of minutes and number of seconds until 15:00, i.e., 15:00 - the amount of elapsed time
	    float minutesToDisplay = 14 - minutes;
	    // Countdown from 15:00: minutes shown as 14 − minutes and seconds as 60 − seconds. At
	    // 125.3 s elapsed, minutes 2 and seconds 5 give 12:55. At exactly 120 s, seconds is 0, so
	    // 60 is handled below and shown as 13:00.
	    float secondsToDisplay = 60 - seconds;

	    // if the seconds number will be only 1 digit, add a 0 in front so the timer shows 4:05 instead of 4:5.
	    if (secondsToDisplay < 10) {
		// Single-digit seconds get a leading zero, e.g. 14:05.
		counterValueText.text = minutesToDisplay.ToString() + ":0" + secondsToDisplay.ToString();
	    } else if (secondsToDisplay == 60) {
		// if seconds to display == 60 don't show "0:60", show "1:00".
		float adjustedCountDownMinutes = minutesToDisplay + 1;

		counterValueText.text = adjustedCountDownMinutes.ToString() + ":00";
	    } else if (minutes >= 15) {
		// if we've sustained 15 minutes and if we're not on a round minute (seconds == 0) then display 0:00
		counterValueText.text = "0:00";
	    } else {
		// otherwise just make a string using the 2 numbers and show that
		counterValueText.text = minutesToDisplay.ToString() + ":" + secondsToDisplay.ToString();
	    }	    
	}
    }

    /// <summary>
    /// Subtracts value from Stats.sessionSanity, clamps the result to 0..1 and shows it, so
    /// positive values move toward green and negative ones toward red. From 0.5, a crash's −0.5
    /// gives 1.0 (red), while drift down to 0.3 shows green.
    /// </summary>
    public override void adjustSanitySlider(float value) {
        Stats.sessionSanity -= value;

        if (Stats.sessionSanity < 0) {
            Stats.sessionSanity = 0;
        }
        if (Stats.sessionSanity > 1) {
            Stats.sessionSanity = 1;
        }

        sanitySlider.value = Stats.sessionSanity;

        // Thresholds are strict: exactly 0.66 shows yellow and exactly 0.33 shows green.
        if (sanitySlider.value > 0.66) {
            sanityImage.color = Color.red;
        } else if (sanitySlider.value > 0.33) {
            sanityImage.color = Color.yellow;
        } else {
            sanityImage.color = Color.green;
        }
    }

    /// <summary>
    /// Shows the label of every active plane; labels of inactive planes are left as they are, not
    /// hidden.
    /// </summary>
    public override void setTagsOn() {
	for (int i = 0; i < aircraftLabelList.Count; i++) {
	    if (aircraftList[i].activeSelf) {
		aircraftLabelList[i].SetActive(true);
	    }
	}
    }

    /*
     * required paradigm for setTagsOff:
     * 
     * if arrival, except for controlled in air aircraft, turn all tags off and leave them off
     * if departure aircraft, except for controlled awaiting taxi aircraft (pushbackReady == 11), 
     * turn all tags off and leave them off
     */
    public override void setTagsOff() {
	// Each label is shown only when its plane is in requestingTaxi and hidden otherwise, whether
	// or not the plane is active.
	for (int i = 0; i < aircraftLabelList.Count; i++) {
	    if (aircraftScriptList[i].flightPhase == FlightPhase.requestingTaxi) {
		aircraftLabelList[i].SetActive(true);
	    } else {
		aircraftLabelList[i].SetActive(false);
	    }
	}
    }

    /// <summary>
    /// Records whether tags were always on, then switches the setting to clickOn.
    /// showTagsAfterPilotCam reads that record to restore the setting, so the two are meant to be
    /// called as a pair.
    /// </summary>
    public override void hideTagsFromPilotCam() {
	// pilot camera should trigger hiding the tags and storing whether they were on or off.
	if (GameManager.aircraftLabelSetting == AicraftLabelSetting.alwaysOn) {
	    main.rememberIfTagsWereOnBeforePilotCam = true;
	} else {
	    main.rememberIfTagsWereOnBeforePilotCam = false;
	}
	GameManager.aircraftLabelSetting = AicraftLabelSetting.clickOn;
    }

    /// <summary>
    /// Restores alwaysOn if the record says so, otherwise keeps the current setting, then shows
    /// tags to match.
    /// </summary>
    public override void showTagsAfterPilotCam() {
	if (main.rememberIfTagsWereOnBeforePilotCam == true) {
	    GameManager.aircraftLabelSetting = AicraftLabelSetting.alwaysOn;
	}
	// show the tags appropriately
	if (GameManager.aircraftLabelSetting == AicraftLabelSetting.alwaysOn) {
	    setTagsOn();
	} else {
	    setTagsOff();
	}
    }

    /// <summary>
    /// Hides every label regardless of plane state; used when popups open and when the game ends.
    /// </summary>
    public override void hideTags() {
	for (int i = 0; i < aircraftLabelList.Count; i++) {
	    aircraftLabelList[i].SetActive(false);
	}
    }

    /// <summary>
    /// Called after each landing or takeoff with the new movement total. buildingTraffic raises
    /// GameManager.busyness in steps, each step shortening the arrival wait in
    /// instantiateAnAircraft by 2. move100 posts milestones and ends at 100, continuousPlay posts
    /// every hundredth movement, and timeTrial does nothing here.
    /// </summary>
    public void takeActionForGameMode() {
	float numMovements = Stats.sessionLandings + Stats.sessionTakeoffs;

	switch (GameManager.gameMode) {
	case GameMode.buildingTraffic:
	    // if movements < 10, busyness = 4
	    // else if movements < 20, busyness = 5
	    // else if movements < 30, busyness = 6
	    // else if movements < 40, busyness = 7
	    // else if movements < 50, busyness = 8
	    // and so on, up to busyness = 15 from 200 movements
	    if (numMovements < 10) {
		GameManager.busyness = 4;
	    } else if (numMovements < 20) {	
		// busyness is assigned on every call, but the notice appears only when the new level is
		// higher than the current one, so once per step: at 20 movements busyness goes from 5 to 6
		// with one notice, and 21 to 29 reassign 6 silently.
		if (GameManager.busyness < 5) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 5;
	    } else if (numMovements < 30) {
		if (GameManager.busyness < 6) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 6;
	    } else if (numMovements < 40) {
		if (GameManager.busyness < 7) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 7;
	    } else if (numMovements < 50) {
		if (GameManager.busyness < 8) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 8;
	    } else if (numMovements < 75) {
		// From 50 movements on, the steps widen from every 10 to every 25 movements.
		if (GameManager.busyness < 9) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 9;
	    } else if (numMovements < 100) {
		if (GameManager.busyness < 10) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 10;
	    } else if (numMovements < 125) {
		if (GameManager.busyness < 11) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 11;
	    } else if (numMovements < 150) {
		if (GameManager.busyness < 12) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 12;
	    } else if (numMovements < 175) {
		if (GameManager.busyness < 13) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 13;
	    } else if (numMovements < 200) {
		if (GameManager.busyness < 14) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 14;
	    } else {
		if (GameManager.busyness < 15) {
		    displayAchievementNotification("The traffic rate is about to increase...", false);
		}
		GameManager.busyness = 15;
	    }
	    break;
	case GameMode.timeTrial:
	    // nothing to do...we're not counting movements, we're counting down the time required to end the game
	    break;
	// The milestone tests compare for equality, so each notice appears once as long as the total
	// rises by one at a time.
	case GameMode.move100:
	    // if movements == 10, show notification that they've made 10 movements, 90 to go, etc.
	    // if movements == 25, show notification that they've made 25 movements, 75 to go, etc.
	    // for move 100, the game will end when they reach 100 movements, so no need to adjust busyness.
	    if (numMovements == 10) {
		displayAchievementNotification("You've moved 10 planes!  90 to go!", false);
	    }
	    if (numMovements == 25) {
		displayAchievementNotification("You've moved 25 planes!  75 to go!", false);
	    }
	    if (numMovements == 50) {
		displayAchievementNotification("You've moved 50 planes!  50 to go!", false);
	    }
	    if (numMovements == 75) {
		displayAchievementNotification("You've moved 75 planes!  25 to go!", false);
	    }
	    if (numMovements == 90) {
		displayAchievementNotification("You've moved 90 planes!  10 to go!", false);
	    }
	    // Reaching 100 ends the shift with the success popup; later calls return early inside
	    // endGameDueSuccess.
	    if (numMovements >= 100) {
		endGameDueSuccess();
	    }
	    break;
	// numMovements % 100 == 0 is true at 100, 200, 300 and so on.
	case GameMode.continuousPlay:
	    // every 100 movements, show a notification with the number of planes moved
	    if (numMovements % 100 == 0) {
		displayAchievementNotification("You've moved " + numMovements + " planes!", false);
	    }
	    break;
	}
    }

    /// <summary>
    /// Invoked by name five seconds after a crash in a limited mode. It opens the game-over popup
    /// once, fades it in, hides tags, writes a crash title and a mode-specific result, then saves
    /// the score. The game is paused by Fade, not here, so play goes on during the fade.
    /// </summary>
    public void endGameDueCrash() {
	if (popupGameOver.activeSelf) {
	    // we only want to do this once.  after the first crash, the game is over, so stop checks.
	    return;
	}

	popupGameOver.SetActive(true);

	// start with the canvas fully transparent, i.e., hidding the blur over the whole screen
	gameOverCanvas.alpha = 0;
	gameOverInternalCanvas.alpha = 0;

	// fade in
	StartCoroutine("Fade");

	// hide all the aircraft tags, cause that's really distracting
	hideTags();

	// Only move100, timeTrial and buildingTraffic have cases, the three modes for which
	// collisionCheck schedules this method; move100 reports the score and the other two report
	// movements.
	switch (GameManager.gameMode) {
	case GameMode.move100:
	    gameOverTitle = "A CRASH HAS ENDED YOUR SHIFT";
	    gameOverFeedback = "YOU SCORED " + Stats.sessionScore.ToString() + " POINTS.";
	    break;
	case GameMode.timeTrial:
	    gameOverTitle = "A CRASH HAS ENDED YOUR SHIFT";
	    float numSuccessfulMovements = Stats.sessionLandings + Stats.sessionTakeoffs;
	    gameOverFeedback = "YOU MOVED " + numSuccessfulMovements.ToString() + " PLANES.";
	    break;
	case GameMode.buildingTraffic:
	    gameOverTitle = "A CRASH HAS ENDED YOUR SHIFT";
	    float numSuccessfulMovements2 = Stats.sessionLandings + Stats.sessionTakeoffs;
	    gameOverFeedback = "YOU MOVED " + numSuccessfulMovements2.ToString() + " PLANES.";
	    break;
	}
	gameOverTitleText.text = gameOverTitle;
	gameOverFeedbackText.text = gameOverFeedback;

	GameManager.saveScore();
    }

    /// <summary>
    /// Same sequence as endGameDueCrash with a success title. It can be reached from the move100
    /// goal and from the timeTrial clock, and the popupGameOver.activeSelf check keeps it to one
    /// run.
    /// </summary>
    public void endGameDueSuccess() {
	if (popupGameOver.activeSelf) {
	    // we only want to do this once.  after the end, the game is over, so stop checks.  this can be 
	    // called once due to the number of aircraft or once for the game time limit.  you shouldn't
	    // be able to win the same game twice...
	    return;
	}

	popupGameOver.SetActive(true);

	// start with the canvas fully transparent, i.e., hidding the blur over the whole screen
	gameOverCanvas.alpha = 0;
	gameOverInternalCanvas.alpha = 0;

	// fade in
	StartCoroutine("Fade");

	// hide all the aircraft tags, cause that's really distracting
	hideTags();

	switch (GameManager.gameMode) {
	case GameMode.move100:
	    gameOverTitle = "YOUR SHIFT IS OVER";
	    gameOverFeedback = "YOU SCORED " + Stats.sessionScore.ToString() + " POINTS.";
	    break;
	case GameMode.timeTrial:
	    gameOverTitle = "YOUR SHIFT IS OVER";
	    float numSuccessfulMovements = Stats.sessionLandings + Stats.sessionTakeoffs;
	    gameOverFeedback = "YOU MOVED " + numSuccessfulMovements.ToString() + " PLANES.";
	    break;
	}
	gameOverTitleText.text = gameOverTitle;
	gameOverFeedbackText.text = gameOverFeedback;

	GameManager.saveScore();
    }

    /// <summary>
    /// Coroutine started by name. It raises the outer canvas alpha by 0.01 every 0.02 s; at 0.95,
    /// about 95 steps or roughly 1.9 s in, both canvases snap to 1, the game is paused, aircraft
    /// sounds are killed, the play button is shown and the loop ends. WaitForSeconds runs on scaled
    /// time, so a pause during the fade holds it.
    /// </summary>
    private IEnumerator Fade() {
	for (float f = 0f; f <= 1; f += 0.01f) 	{
	    gameOverCanvas.alpha = f;
	    if (f >= 0.95) {
		// the canvas shouldn't require transparency anymore.  make the popup window visible.
		gameOverCanvas.alpha = 1;
		gameOverInternalCanvas.alpha = 1;
		// also pause the game.
		pauseFunction();
		// and silence all the aircraft
		for (int i = 0; i < aircraftScriptList.Count; i++) {
		    // killSounds is called on every pooled aircraft, active or not.
		    aircraftScriptList[i].killSounds();
		}
		pauseButton.SetActive(false);
		playButton.SetActive(true);
		break;
	    }
	    yield return new WaitForSeconds(0.02f);
	}
    }

    /// <summary>
    /// Shows a message in the floating notification panel; img defaults to true, and the game-mode
    /// messages in this class pass false.
    /// </summary>
    public override void displayAchievementNotification(string value, bool img = true) {
	achievementNotification.showWindow(value, img);
    }

    /// <summary>
    /// Coroutine that jitters Camera.main for 0.5 s. damper = 1 − clamp(4p − 3, 0, 1) keeps full
    /// strength for the first 75% and then fades linearly, e.g. p = 0.875 gives 0.5. Each frame
    /// adds random x and y rotations of up to 0.1 × damper degrees in world space; afterwards cam1
    /// and cam2 go back to their remembered yaw with zero pitch and roll.
    /// </summary>
    private IEnumerator Shake() {
	float elapsed = 0.0f;
	float duration = 0.5f;
	float magnitude = 0.1f;
	
	Transform originalCamRotation = Camera.main.transform;
	
	while (elapsed < duration) {
	    
	    elapsed += Time.deltaTime;          
	    
	    float percentComplete = elapsed / duration;
	    float damper = 1.0f - Mathf.Clamp(4.0f * percentComplete - 3.0f, 0.0f, 1.0f);
	    
	    // map value to [-1, 1]
	    float x = UnityEngine.Random.value * 2.0f - 1.0f;
	    float y = UnityEngine.Random.value * 2.0f - 1.0f;
	    x *= magnitude * damper;
	    y *= magnitude * damper;
	    
	    Camera.main.transform.Rotate(x, y, originalCamRotation.localEulerAngles.z, Space.World);
	    
	    yield return null;
	}

	cam1.transform.localEulerAngles = new Vector3(0, main.rememberCam1RadarY, 0);
	cam2.transform.localEulerAngles = new Vector3(0, main.rememberCam2RadarY, 0);
    }

    /// <summary>
    /// Moves the single tireSmoke effect to the given ground point at a fixed height of 20 and
    /// plays it there.
    /// </summary>
    public override void showTireSmoke(float xPos, float zPos) {
	Vector3 tireSmokePosition = new Vector3(xPos, 20, zPos);
	tireSmoke.transform.position = tireSmokePosition;
	tireSmoke.Play();
    }

}
