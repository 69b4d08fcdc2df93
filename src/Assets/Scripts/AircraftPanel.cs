/*
 * Button handlers for the aircraft command panel. Nearly every handler reads the plane currently
 * selected through the clickScript on this same GameObject, fetches its Aircraft component and
 * issues one command to it. Most of them then close the panel through Main, but the taxi handlers
 * leave it open. Start must run before any handler, because it caches Main and the clickScript
 * they all rely on. changeRunway puts the plane into a runway-change phase and reopens the panel
 * after a short delay. pilotCam switches the view to the selected plane's own camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class AircraftPanel : MonoBehaviour
{
    /// <summary>
    /// Hidden by pilotCam when the view moves into the cockpit.
    /// </summary>
    public GameObject radarOverlayDisplays;
    /// <summary>
    /// Supplies activePlane, the selection that every handler acts on.
    /// </summary>
    clickScript myClickScript;
    /// <summary>
    /// Overwritten by each handler with the current selection, so it only holds the last aircraft
    /// commanded.
    /// </summary>
    public Aircraft aircraft;
    Main main;

    void Start()
    {
        // Needs a scene object named exactly "main" that carries a Main component.
        main = GameObject.Find("main").GetComponent<Main>();

        addClickScript();
    }

    void addClickScript()
    {
        myClickScript = GetComponent<clickScript>();
    }

    public void expediteOff()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.expediteOff();
        main.closeAircraftPanel();
    }

    public void holdShortRunway()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.holdShortRunway();
        main.closeAircraftPanel();
    }

    public void holdForOtherRunway()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.holdForOtherRunway();
        main.closeAircraftPanel();
    }

    public void crossRunway()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.crossRunway();
        main.closeAircraftPanel();
    }

    public void lineUp()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.lineUp();
        main.closeAircraftPanel();
    }

    public void takeoff()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.takeoff();
        main.closeAircraftPanel();
    }

    public void immediateTakeoff()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.immediateTakeoff();
        main.closeAircraftPanel();
    }

    public void assignGoAround()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignedGoAround();
        main.closeAircraftPanel();
    }

    public void extendApproach()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();

        aircraft.extendApproach();

        main.closeAircraftPanel();
    }

    public void changeRunway()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        // The panel is closed first and the phase is set before the delayed reopen, so the
        // reopened panel shows the aircraft in its runwayChange phase.
        main.closeAircraftPanel();
        aircraft.flightPhase = FlightPhase.runwayChange;

        // Invoke looks the method up by this string, so renaming openAircraftPanel breaks the call
        // without a compile error.
        Invoke("openAircraftPanel", 0.25f);
    }

    void openAircraftPanel()
    {
        // activePlane is read again when the delayed call fires, so a selection made during the
        // 0.25 s decides which aircraft is shown.
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        main.openAircraftPanel(aircraft.gameObject);//just remind us what kind of aircraft it is
    }

    public void assignRunway_1()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        // The number is the runway index wired to this button, 1 to 4 across the four handlers.
        aircraft.assignArrivalRunway(1);
        main.closeAircraftPanel();
    }

    public void assignRunway_2()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignArrivalRunway(2);
        main.closeAircraftPanel();
    }

    public void assignRunway_3()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignArrivalRunway(3);
        main.closeAircraftPanel();
    }

    public void assignRunway_4()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignArrivalRunway(4);
        main.closeAircraftPanel();
    }

    public void assignFaster()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignedFaster();
        main.closeAircraftPanel();
    }

    public void assignSlower()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignedSlower();
        main.closeAircraftPanel();
    }


    public void pilotCam()
    {
        Debug.Log("AircratPanel.pilotCam()");

        // Stores the current yaw of the tower and threshold cameras in Main before both are
        // disabled below.
        main.rememberCam1RadarY = GameObject.Find("TowerCam").GetComponent<Camera>().transform.localEulerAngles.y;
        main.rememberCam2RadarY = GameObject.Find("ThresholdCam").GetComponent<Camera>().transform.localEulerAngles.y;

        // Keeps a single pilot camera active: the previously used aircraft's camera is switched
        // off before the new one is enabled.
        if (main.aircraftWithActiveCamera != null)
        {
            (main.aircraftWithActiveCamera.transform.Find("PilotCam").GetComponent<Camera>()).enabled = false;
        }


        main.aircraftWithActiveCamera = myClickScript.activePlane;
        (myClickScript.activePlane.transform.Find("PilotCam").GetComponent<Camera>()).enabled = true;
        radarOverlayDisplays.SetActive(false);

        // In rain the cockpit view clears to a flat blue-grey colour instead of the skybox. The
        // other branch changes the scene-wide fog mode, and this branch leaves that fog mode as it
        // was.
        if (GameManager.weather == Weather.rain)
        {
            myClickScript.activePlane.transform.Find("PilotCam").GetComponent<Camera>().clearFlags = CameraClearFlags.SolidColor;
            myClickScript.activePlane.transform.Find("PilotCam").GetComponent<Camera>().backgroundColor = new Color(0.612f, 0.69f, 0.808f);
        }
        else
        {
            RenderSettings.fogMode = FogMode.ExponentialSquared;
            myClickScript.activePlane.transform.Find("PilotCam").GetComponent<Camera>().clearFlags = CameraClearFlags.Skybox;
        }

        // All three fixed cameras are disabled so that the pilot camera renders on its own.
        GameObject.Find("TowerCam").GetComponent<Camera>().enabled = false;
        GameObject.Find("ThresholdCam").GetComponent<Camera>().enabled = false;
        GameObject.Find("GodCam").GetComponent<Camera>().enabled = false;
        main.closeAircraftPanel();
    }

    public void closePanel()
    {
        main.closeAircraftPanel();
    }

    public void assignTaxi_1()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        // Unlike the other commands, the taxi handlers do not close the panel, so several taxi
        // assignments can be made in a row.
        aircraft.assignTaxi(1);
    }

    public void assignTaxi_2()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignTaxi(2);
    }

    public void assignTaxi_3()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignTaxi(3);
    }

    public void assignTaxi_4()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignTaxi(4);
    }

    public void assignTaxi_5()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignTaxi(5);
    }

    public void assignTaxi_6()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignTaxi(6);
    }

    public void assignTaxi_7()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignTaxi(7);
    }

    public void assignTaxi_8()
    {
        aircraft = myClickScript.activePlane.GetComponent<Aircraft>();
        aircraft.assignTaxi(8);
    }


}
