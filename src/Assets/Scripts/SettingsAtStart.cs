using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;		//this lets us reference SceneManagement, which lets us load scenes; we use this to load the next scene.

/// <summary>
/// This class is for gathering the settings that were input at the start of the app and inserting them into the proper game manager variables.
/// </summary>

public class SettingsAtStart : MonoBehaviour {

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


	void Start () {
		//if the settings have been saved before (it's a 1 once they've been saved, because the PlayerPrefs int default is 0 if it hasn't been saved before).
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
		} else { //if it hasn't been saved before
			controlRoomSlider.value = 0;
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

		//GameManager variables...


		GameManager.busyness = Mathf.Round(trafficRateSlider.value); 	//0 is low, 1 is high; Mathf.Round rounds the slider value to the nearest whole number

		if (aircraftTagsSlider.value == 1) {													//0 or 1, 1 is ON
			GameManager.aircraftLabelSetting = AicraftLabelSetting.alwaysOn;
		} else {
			GameManager.aircraftLabelSetting = AicraftLabelSetting.clickOn;
		}

		if (swipeDirectionSlider.value == 1f) {
			GameManager.swipeDirection = SwipeDirection.reverse;
		} else {
			GameManager.swipeDirection = SwipeDirection.normal;
		}



		GameManager.towerHeight = towerHeightSlider.value;

		if (weatherSlider.value == 1f) {			//weather is 0 for sun and 1 for rain, since the UI slider is just a 0-1f slider. Weather.rain and Weather.sun are the C# variable format.
			GameManager.weather = Weather.rain;
		} else {
			GameManager.weather = Weather.sun;
		}

		if (commentsSlider.value == 1f) {
			GameManager.madTweetsOn = false;						//tweets are off
		} else {
			GameManager.madTweetsOn = true;						//tweets are on
		}

		if (controlRoomSlider.value == 1f) {					//control room is on
			Main.controlRoom = ControlRoom.on;
		} else {
			Main.controlRoom = ControlRoom.off;
		}


		GameManager.musicVol = musicVolumeSlider.value;						//is 0-1 float values
		GameManager.soundsVol = soundsVolumeSlider.value;						//is 0-1 float values
		GameManager.voicesVol = voicesVolumeSlider.value;						//is 0-1 float values

		Debug.Log ("this stuff has all been saved");
	}



	//this lets us display the choose level scene when the user hits play
	public void selectChooseLevel() {
		close ();
		SceneManager.LoadScene ("ChooseLevel"); //this loads the scene you enter here.
	}

	public void musicVolume() {
		GameManager.musicAudioSource.volume = musicVolumeSlider.value;
	}



	public void selectIntro() {
		close ();
		SceneManager.LoadScene ("Intro"); //this loads the scene you enter here.
	}

}
