using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// This class is for the settings window on the pause menu in the airport.
/// The settings are also mostly in the SettingsAtStart class for the settings screen that's seen at the opening of the app.
/// </summary>
public class Settings : MonoBehaviour {

	public GameObject towerCab;

	Main main;

	//These are the UI slider variables
	public Slider towerHeightSlider;
	public Slider trafficRateSlider;
	public Slider controlRoomSlider;
	public Slider aircraftTagsSlider;
	public Slider swipeDirectionSlider;
	public Slider weatherSlider;
	public Slider commentsSlider;
	public Slider musicVolumeSlider;
	public Slider soundsVolumeSlider;
	public Slider voicesVolumeSlider;
	public AudioSource[] audioSources;


	public CameraScript cameraScript;

	// Use this for initialization
	void Start () {

		main = GameObject.Find ("main").GetComponent<Main> ();
		audioSources = this.GetComponents<AudioSource> ();

		//If the user has already been to the player setting menu before, if they have saved their settings previously, 
		//then set the sliders' value to what the previously saved settings are.
		if (PlayerPrefs.GetInt ("settingsHaveBeenSaved") == 1) {
			trafficRateSlider.value = PlayerPrefs.GetFloat ("trafficRate");
			aircraftTagsSlider.value = PlayerPrefs.GetFloat ("aircraftTags");
			swipeDirectionSlider.value = PlayerPrefs.GetFloat ("swipeDirection");
			towerHeightSlider.value = PlayerPrefs.GetFloat ("towerHeight");
			weatherSlider.value = PlayerPrefs.GetFloat ("weather");
			controlRoomSlider.value = PlayerPrefs.GetFloat ("controlRoom");
			commentsSlider.value = PlayerPrefs.GetFloat ("tweetComments");
			musicVolumeSlider.value = PlayerPrefs.GetFloat ("musicVolume");
			soundsVolumeSlider.value = PlayerPrefs.GetFloat ("soundsVolume");
			voicesVolumeSlider.value = PlayerPrefs.GetFloat ("voicesVolume");
			cameraScript = this.GetComponent<CameraScript>();
		}

	}



	public void close() {
		PlayerPrefs.SetInt ("settingsHaveBeenSaved", 1);
		PlayerPrefs.SetFloat ("trafficRate", trafficRateSlider.value);
		PlayerPrefs.SetFloat ("aircraftTags", aircraftTagsSlider.value);
		PlayerPrefs.SetFloat ("swipeDirection", swipeDirectionSlider.value);
		PlayerPrefs.SetFloat ("towerHeight", towerHeightSlider.value);
		PlayerPrefs.SetFloat ("weather", weatherSlider.value);
		PlayerPrefs.SetFloat ("controlRoom", controlRoomSlider.value);
		PlayerPrefs.SetFloat ("tweetComments", commentsSlider.value);
		PlayerPrefs.SetFloat ("musicVolume", musicVolumeSlider.value);
		PlayerPrefs.SetFloat ("soundsVolume", soundsVolumeSlider.value);
		PlayerPrefs.SetFloat ("voicesVolume", voicesVolumeSlider.value);

		cameraScript.resetSwipeDirection ();
	}


	public void trafficRate() {
		GameManager.busyness = Mathf.Round(trafficRateSlider.value);
	}

	public void aircraftTags() {
		if (aircraftTagsSlider.value == 1) {
			GameManager.aircraftLabelSetting = AicraftLabelSetting.alwaysOn;
			main.rememberIfTagsWereOnBeforePilotCam = true;
		} else {
			GameManager.aircraftLabelSetting = AicraftLabelSetting.clickOn;
			main.rememberIfTagsWereOnBeforePilotCam = false;
		}
	}

	public void swipeDirection() {
		if (swipeDirectionSlider.value == 1f) {
			GameManager.swipeDirection = SwipeDirection.reverse;
		} else {
			GameManager.swipeDirection = SwipeDirection.normal;
		}
	}

	public void towerHeightAdjust() {
		Vector3 pos = this.transform.position;
		pos.y = towerHeightSlider.value * 200f; //the UI slider range is 1 - 2, so this is a bit of an exaggerated movement beyond that.
		this.transform.position = pos;

		GameManager.towerHeight = towerHeightSlider.value;

		//this keeps the effect of the tower height changing without affecting the wall on the control tower cab that fades away when the plane is zoomed in.
		float yDifference = this.transform.position.y - 103.984f; //this number is just the starting height of the camera
		towerCab.transform.position = new Vector3 (towerCab.transform.position.x, yDifference, towerCab.transform.position.z);
	}

		

	public void weather() {
		if (weatherSlider.value == 1f) {
			GameManager.weather = Weather.rain;
			main.rain.RainIntensity = 0.4f;
			RenderSettings.fogMode = FogMode.Linear;
			RenderSettings.fogStartDistance = 0;
			RenderSettings.fogEndDistance = 3000;
			Camera.main.clearFlags = CameraClearFlags.SolidColor;
			Camera.main.backgroundColor = new Color (156f / 255f, 176f / 255f, 206f / 255f); //these are RBG 0-255 values
			main.sun.shadowStrength = 0.4f;
			main.sun.intensity = 0.8f;
		} else {
			GameManager.weather = Weather.sun;
			main.rain.RainIntensity = 0f;
			RenderSettings.fogMode = FogMode.ExponentialSquared;
			Camera.main.clearFlags = CameraClearFlags.Skybox;
			main.sun.shadowStrength = 1f;
			main.sun.intensity = 1.1f; 
		}
	}


	public void controlRoom() {
		if (controlRoomSlider.value == 1f) {
			Main.controlRoom = ControlRoom.on;
		} else {
			Main.controlRoom = ControlRoom.off;
		}
	}

	public void comments() {
		if (commentsSlider.value == 1f) {
			GameManager.madTweetsOn = false;
		} else {
			GameManager.madTweetsOn = true;
		}
	}


	public void musicVolume() {
		GameManager.musicVol = musicVolumeSlider.value;
		audioSources [0].volume = GameManager.musicVol;
	}

	public void soundsVolume() {
		GameManager.soundsVol = soundsVolumeSlider.value;
		audioSources [1].volume = GameManager.soundsVol; //currently 0-1
		audioSources [3].volume = GameManager.soundsVol; //currently 0-1
	}

	public void voicesVolume() {
		GameManager.voicesVol = voicesVolumeSlider.value;
		audioSources [2].volume = GameManager.voicesVol; //currently 0-1
	}


}
