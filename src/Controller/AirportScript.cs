/*
 * A Unity MonoBehaviour base class that holds scene references (three cameras, a tire-smoke
 * particle system, and aircraft and jeep object lists) and declares the game's control, popup,
 * scoring, tag and camera operations. Every method is virtual with an empty body, so calling any
 * of them on this class does nothing until a subclass overrides it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;


public class AirportScript : MonoBehaviour
{
    /// <summary>
    /// Three camera slots that no code in this class reads.
    /// </summary>
    public Camera cam1;
    public Camera cam2;
    public Camera cam3;
    //visible gameObject with particle system attached
    public ParticleSystem tireSmoke;
    

    /// <summary>
    /// A call with any coordinates has no effect here.
    /// </summary>
    public virtual void showTireSmoke(float xPos, float zPos)
    {

    }

    public virtual void quitGame()
    {

    }

    public virtual void playFunction()
    {

    }

    public virtual void pauseFunction() { }

    public virtual void openSettings() { }

    public virtual void closeSettings() { }

    public virtual void openQuitPopup() { }

    public virtual void closeQuitPopup() { }

    public virtual void openPausePopup() { }

    public virtual void closePausePopup() { }

    /// <summary>
    /// No range check is made on cameraChoice, and any int is ignored here.
    /// </summary>
    public virtual void toggleCameras(int cameraChoice) { }

    public virtual void adjustScore(float value) { }

    public virtual void adjustLandings(int value) { }

    public virtual void adjustTakeoffs(int value) { }

    public virtual void adjustMishaps(int value) { }

    public virtual void updateTimeElapsedCounter() { }

    public virtual void adjustSanitySlider(float value) { }

    public virtual void setTagsOn() { }

    public virtual void setTagsOff() { }

    public virtual void hideTags() { }

    public virtual void quitSceneFunction() { }

    public virtual void quitSceneAndSubmit() { }

    public virtual void hideTagsFromPilotCam() { }

    public virtual void showTagsAfterPilotCam() { }

    public virtual void towerCabOn() { }

    public virtual void towerCabOff() { }

    /// <summary>
    /// img defaults to true when omitted, and neither argument is used in this empty body.
    /// </summary>
    public virtual void displayAchievementNotification(string value, bool img = true) { }


    /* COMPONENT MAPPING */
    //public variables fetched in editor
    public List<GameObject> aircraftList = new List<GameObject>();
    /// <summary>
    /// The initializer gives an empty list rather than null when no objects are assigned.
    /// </summary>
    public List<GameObject> jeepList = new List<GameObject>();
}
