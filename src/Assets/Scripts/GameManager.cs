/*
 * Keeps game-wide settings and the current session's context in static fields that survive scene
 * loads, plays the background music, and records best scores and awards in PlayerPrefs. The first
 * GameManager to run Start keeps its object across scene loads, becomes the instance, and creates
 * the AudioSource that the static music methods use. Before the score and award methods run,
 * airport, gameMode and activeAirport must hold the current session's values, because those
 * methods read Stats and these statics instead of parameters. Each award is stored as a
 * PlayerPrefs flag named like the SteamAchievements key, and that flag makes the on-screen notice
 * appear only the first time the award is reached.
 */
using LitJson;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;
/*
This script mainly just handles persistent (DontDestroyOnLoad) game 
variables that need to persist after a level (scene) change.
It also plays background music, since that should continue after a level change 
(unless music option is toggled off).
*/

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// The singleton guard: it is set by the first instance to run Start. Later copies see it as
	/// non-null and skip the setup of music and DontDestroyOnLoad.
	/// </summary>
	private static GameManager Instance;

	// Traffic Type: Pattern A, Pattern B
	public enum TrafficPattern {PatternA, PatternB};
	/// <summary>
	/// Not read or written in this class. Its value is whatever other code assigns.
	/// </summary>
	public static TrafficPattern trafficPattern;

	/// <summary>
	/// Starts as timeTrial until assigned. It selects which inner case runs in saveScore and which
	/// mode threshold checkForAndSaveAchievements tests.
	/// </summary>
	public static GameMode gameMode = GameMode.timeTrial;

	/// <summary>
	/// Selects the key prefix in saveScore (jamaica, newyork, rockymt, ontario, vancouver) and the
	/// per-airport award keys. A value outside the five handled cases makes both methods record
	/// nothing for that airport.
	/// </summary>
	public static Airport airport;
	/// <summary>
	/// Not used by any code in this class.
	/// </summary>
	public static string chooseRunwayButtonA, chooseRunwayButtonB;
	/// <summary>
	/// Every award notification is sent through this static field, not through the airportScript
	/// parameters. It must be non-null whenever a new award is reached, or the call throws.
	/// </summary>
	public static AirportScript activeAirport;

	// Music:
	public static AudioSource musicAudioSource;

	public static float busyness;  // From a range of 0.0 ('not busy') to 1.0 (busiest) defined by user in Settings

	/// <summary>
	/// Not used by any code in this class.
	/// </summary>
	public static AicraftLabelSetting aircraftLabelSetting;
	public static SwipeDirection swipeDirection;

	/// <summary>
	/// Not used by any code in this class.
	/// </summary>
	public static float towerHeight;  // User-defined in Settings

	/// <summary>
	/// Not used by any code in this class.
	/// </summary>
	public static Weather weather;

	/// <summary>
	/// Not used by any code in this class.
	/// </summary>
	public static bool madTweetsOn;
	/// <summary>
	/// Start also writes musicVol before the singleton check, so every GameManager that starts
	/// refreshes it from PlayerPrefs. This happens even if the copy is not the instance.
	/// </summary>
	public static float musicVol, soundsVol, voicesVol;  // user (or default) values loaded from PlayerPrefs in StartMenu Update() method.
	/// <summary>
	/// Not used by any code in this class.
	/// </summary>
	public static bool twoFingers;

	/// <summary>
	/// The order matters: musicVol is set first because startIntroMusic, called inside the
	/// singleton block, applies it as the volume.
	/// </summary>
	void Start()
	{

		// GetInt returns 0 when the key has never been written, so on a first run the default
		// volume below is used.
		if (PlayerPrefs.GetInt("settingsHaveBeenSaved") == 1)  // 1 is true
		{
			// The saved volume is taken as stored. Nothing here clamps it, but Unity's
			// AudioSource.volume clamps to 0–1 when it is applied.
			musicVol = PlayerPrefs.GetFloat("musicVolume");
		}
		else
		{
			musicVol = 1.0f;   // default Music volume is full.
		}

		// Only the first instance creates an AudioSource. This keeps one music source, which lives
		// on the object that persists across scenes.
		if (Instance == null) // There is no instance already!
		{          
			// Keeping this object alive through scene changes is what lets the music keep playing
			// and the static musicAudioSource stay valid after a level change.
			DontDestroyOnLoad(gameObject);   
			Instance = this;

			// Music: 
			musicAudioSource = gameObject.AddComponent<AudioSource>();
			// Resources.Load finds the clip by name under a Resources folder. If nothing matches,
			// clip is null and Play produces no sound.
			musicAudioSource.clip = (AudioClip)Resources.Load("positively-motivating");
			startIntroMusic();
		}

		// Runs on every GameManager that starts, including copies that are not the instance.
		checkForNotifications();

		// sets custom framerate from device default of 30fps.
		QualitySettings.vSyncCount = 0;  // required to do this modification before setting targetFrameRate.
		// 60 is the requested cap. The actual rate can still fall below it on slower devices.
		Application.targetFrameRate = 60;  // Without doing this, the framerate is 30 fps.

		
	}


	public static void checkForNotifications()
	{
		
	}

	/// <summary>
	/// Requires that Start has already assigned musicAudioSource. Called any earlier, the isPlaying
	/// check throws a NullReferenceException.
	/// </summary>
	public static void startIntroMusic()
	{
		// Because of the isPlaying check, calling this while music is playing changes nothing.
		// That includes the volume: a new musicVol takes effect only at the next start after
		// stopIntroMusic.
		if (!musicAudioSource.isPlaying)  // if music is not already playing, it means we are at the start menu, and need to unpause/start music.
		{
			musicAudioSource.Play();
			// The volume is set right after Play in the same call, so it applies from the first
			// frame of playback.
			musicAudioSource.volume = musicVol;
		}
	}

	public static void stopIntroMusic()
	{
		// Stop, unlike Pause, rewinds the clip. A later startIntroMusic therefore plays from the
		// beginning.
		musicAudioSource.Stop();
	}

	public void saveSettings()
	{
		
	}

	public void applySettings()
	{
		
	}

	/// <summary>
	/// Stores a personal best per airport and mode under keys shaped prefix_mode. buildingTraffic
	/// and move100 keep Stats.sessionScore, while continuousPlay and timeTrial keep the count of
	/// landings plus takeoffs.
	/// </summary>
	public static void saveScore()
	{   // Each game mode has a different type of score, so we need to set things up to record and save the appropriate one for each:
		// Summed as a float because it is stored with SetFloat next to the float session scores.
		// For example, 12 landings and 9 takeoffs give 21.
		float totalMovements = Stats.sessionLandings + Stats.sessionTakeoffs;

		// Save under a key containing the airport AND game mode:

		switch (airport)
		{
			case Airport.KingstonJamaica:
			    switch(gameMode)
			    {
				    case GameMode.buildingTraffic:
					    // GetFloat returns 0 for a missing key, so the first session saves any
					    // positive score. The comparison is strict: a tie, or a score of 0 or less
					    // on a fresh key, writes nothing. For example, stored 42 and session 45
					    // saves 45, while stored 45 and session 45 leaves it.
					    if (PlayerPrefs.GetFloat("jamaica_bt") < Stats.sessionScore) // if the previous best score was greater than our score from this session, don't save.
				        {
				            PlayerPrefs.SetFloat("jamaica_bt", Stats.sessionScore);
				        }
				        break;

				    case GameMode.move100:
					    if (PlayerPrefs.GetFloat("jamaica_m100") < Stats.sessionScore) 
				        {
				            PlayerPrefs.SetFloat("jamaica_m100", Stats.sessionScore);
				        }
				        break;

				    case GameMode.continuousPlay:
					    // In continuousPlay and timeTrial the best is judged by movement count,
					    // not by Stats.sessionScore. For example, 21 movements against a stored 18
					    // saves 21.
					    if (PlayerPrefs.GetFloat("jamaica_cp") < totalMovements) 
				        {
				            PlayerPrefs.SetFloat("jamaica_cp", totalMovements);
				        }
				        break;

				    case GameMode.timeTrial:
					    if (PlayerPrefs.GetFloat("jamaica_tt") < totalMovements) 
				        {
				            PlayerPrefs.SetFloat("jamaica_tt", totalMovements);
				        }
				        break;
			    } // end switch
			    break;

			case Airport.LaGuardia:
			    switch(gameMode)
			    {
				    case GameMode.buildingTraffic:
					    if (PlayerPrefs.GetFloat("newyork_bt") < Stats.sessionScore) 
				        {
				            PlayerPrefs.SetFloat("newyork_bt", Stats.sessionScore);
				        }
				        break;

				    case GameMode.move100:
					    if (PlayerPrefs.GetFloat("newyork_m100") < Stats.sessionScore) // if the previous best score was greater than our score from this session, don't save.
				        {
				            PlayerPrefs.SetFloat("newyork_m100", Stats.sessionScore);
				        }
				        break;

				    case GameMode.continuousPlay:
					    if (PlayerPrefs.GetFloat("newyork_cp") < totalMovements) 
				        {
				            PlayerPrefs.SetFloat("newyork_cp", totalMovements);
				        }
				        break;

				    case GameMode.timeTrial:
					    if (PlayerPrefs.GetFloat("newyork_tt") < totalMovements) 
				        {
				            PlayerPrefs.SetFloat("newyork_tt", totalMovements);
				        }
				        break;
			    } // end switch
			    break;

			case Airport.RockyMountain:
			    switch(gameMode)
			    {
				    case GameMode.buildingTraffic:
					    if (PlayerPrefs.GetFloat("rockymt_bt") < Stats.sessionScore) 
				        {
				            PlayerPrefs.SetFloat("rockymt_bt", Stats.sessionScore);
				        }
				        break;

				    case GameMode.move100:
					    if (PlayerPrefs.GetFloat("rockymt_m100") < Stats.sessionScore) // if the previous best score was greater than our score from this session, don't save.
				        {
				            PlayerPrefs.SetFloat("rockymt_m100", Stats.sessionScore);
				        }
				        break;

				    case GameMode.continuousPlay:
					    if (PlayerPrefs.GetFloat("rockymt_cp") < totalMovements) 
				        {
				            PlayerPrefs.SetFloat("rockymt_cp", totalMovements);
				        }
				        break;

				    case GameMode.timeTrial:
					    if (PlayerPrefs.GetFloat("rockymt_tt") < totalMovements) 
				        {
				            PlayerPrefs.SetFloat("rockymt_tt", totalMovements);
				        }
				        break;
			    } // end switch
			    break;

			case Airport.TorontoIsland:
			    switch(gameMode)
			    {
				    case GameMode.buildingTraffic:
					    if (PlayerPrefs.GetFloat("ontario_bt") < Stats.sessionScore) 
				        {
				            PlayerPrefs.SetFloat("ontario_bt", Stats.sessionScore);
				        }
				        break;

				    case GameMode.move100:
					    if (PlayerPrefs.GetFloat("ontario_m100") < Stats.sessionScore) 
				        {
				            PlayerPrefs.SetFloat("ontario_m100", Stats.sessionScore);
				        }
				        break;

				    case GameMode.continuousPlay:
					    if (PlayerPrefs.GetFloat("ontario_cp") < totalMovements) 
				        {
				            PlayerPrefs.SetFloat("ontario_cp", totalMovements);
				        }
				        break;

				    case GameMode.timeTrial:
					    if (PlayerPrefs.GetFloat("ontario_tt") < totalMovements) 
				        {
				            PlayerPrefs.SetFloat("ontario_tt", totalMovements);
				        }
				        break;
			    } // end switch
			    break;

			case Airport.Vancouver:
			    switch(gameMode)
			    {
				    case GameMode.buildingTraffic:
					    if (PlayerPrefs.GetFloat("vancouver_bt") < Stats.sessionScore) 
				        {
				            PlayerPrefs.SetFloat("vancouver_bt", Stats.sessionScore);
				        }
				        break;

				    case GameMode.move100:
					    if (PlayerPrefs.GetFloat("vancouver_m100") < Stats.sessionScore) 
				        {
				            PlayerPrefs.SetFloat("vancouver_m100", Stats.sessionScore);
				        }
				        break;

				    case GameMode.continuousPlay:
					    if (PlayerPrefs.GetFloat("vancouver_cp") < totalMovements) 
				        {
				            PlayerPrefs.SetFloat("vancouver_cp", totalMovements);
				        }
				        break;

				    case GameMode.timeTrial:
					    if (PlayerPrefs.GetFloat("vancouver_tt") < totalMovements) 
				        {
				            PlayerPrefs.SetFloat("vancouver_tt", totalMovements);
				        }
				        break;
			    } // end switch
			    break;
		} // end switch
	    // Runs even when no best was beaten or the airport matched no case. It writes everything
	    // pending in PlayerPrefs to disk, including values set earlier by other methods.
	    PlayerPrefs.Save();
	}



	/// <summary>
	/// Counts one more crash and checks only the highest crash tier that the new total reaches.
	/// Nothing here calls PlayerPrefs.Save.
	/// </summary>
	public static void checkForAndSaveCrashAchievements(AirportScript airportScript)
	{
		// A missing key reads as 0, so the first crash gives a total of 1. The count grows by
		// exactly one per call, so each tier's threshold is passed through exactly once.
		int totalCrashes = PlayerPrefs.GetInt("totalCrashes") + 1;

		// The else-if chain means only one tier is handled per call. For example, a total of 10
		// takes the crash10 branch, and a total of 11 takes it again without a second notice.
		if (totalCrashes >= 100)
		{
			// setAchievement runs on every crash at this tier. Only the notice is limited to once,
			// by the crash100 flag checked next.
			SteamAchievements.setAchievement("crash100");
			if (PlayerPrefs.GetInt("crash100") != 1)
			{
				// The notice is shown before the flag is set. If activeAirport is null, the call
				// throws and the flag is left unset for a later crash.
				activeAirport.displayAchievementNotification("You just earned the 100 CRASHES award!", true);
				PlayerPrefs.SetInt("crash100", 1);
			}
		}
		else if (totalCrashes >= 50)
		{
			SteamAchievements.setAchievement("crash50");
			if (PlayerPrefs.GetInt("crash50") != 1)
			{
				activeAirport.displayAchievementNotification("You just earned the 50 CRASHES award!", true);
				PlayerPrefs.SetInt("crash50", 1);
			}
		}
		else if (totalCrashes >= 25)
		{
			SteamAchievements.setAchievement("crash25");
			if (PlayerPrefs.GetInt("crash25") != 1)
			{
				activeAirport.displayAchievementNotification("Holy cow, your 25th CRASH!  Are you trying to set a world record?", true);
				PlayerPrefs.SetInt("crash25", 1);
			}
		}
		else if (totalCrashes >= 10)
		{
			SteamAchievements.setAchievement("crash10");
			if (PlayerPrefs.GetInt("crash10") != 1)
			{
				activeAirport.displayAchievementNotification("That was your 10th CRASH! You've earned an award!", true);  
				PlayerPrefs.SetInt("crash10", 1);
			}
		}
		else if (totalCrashes >= 1)
		{
			SteamAchievements.setAchievement("crash1");
			if (PlayerPrefs.GetInt("crash1") != 1)
			{
				activeAirport.displayAchievementNotification("Ouch!  You just had your FIRST CRASH!", true);
				PlayerPrefs.SetInt("crash1", 1);
			}
		} 

		// The new count is stored last, after any tier handling. If a notice call above throws,
		// the incremented count is not stored.
		PlayerPrefs.SetInt("totalCrashes", totalCrashes);
	}



	/// <summary>
	/// Handles first-movement awards, then the session-threshold award for the current mode and
	/// airport, and then the award for completing all four modes, saving once at the end. The
	/// airportScript parameter is not read; activeAirport is used instead.
	/// </summary>
	public static void checkForAndSaveAchievements(AirportScript airportScript, MovementType movementType)
	{
		// Copied to floats so the threshold comparisons below read against float literals.
		float sessionTotalTakeoffs = Stats.sessionTakeoffs;      // handy readable variables
		float sessionTotalLandings = Stats.sessionLandings;
		float sessionTotalMovements = sessionTotalTakeoffs + sessionTotalLandings;

		switch (movementType) // add key achievements (like inaugural takeoff and landing)
		{
			case MovementType.landing:
				// As with the crash tiers, setAchievement is called on every landing. The
				// PlayerPrefs flag only limits the notice to the first landing.
				SteamAchievements.setAchievement("landing");
				if (PlayerPrefs.GetInt("landing") != 1)
				{
					PlayerPrefs.SetInt("landing", 1);
					activeAirport.displayAchievementNotification("Congrats! You just unlocked the FIRST LANDING award!", true);
				}
				break;

			case MovementType.takeoff:
				// Called for every takeoff. The notice appears only while the takeoff flag is
				// still unset.
				SteamAchievements.setAchievement("takeoff");
				if (PlayerPrefs.GetInt("takeoff") != 1)
				{
					PlayerPrefs.SetInt("takeoff", 1);
					activeAirport.displayAchievementNotification("Congrats! You just unlocked the FIRST TAKEOFF award!", true);
				}
				break;
		}


		switch(gameMode) // call the appropriate functions
		{
			case GameMode.buildingTraffic:
				// The thresholds are session movements, not score: 200 for buildingTraffic, 300
				// for continuousPlay, 100 for move100 and 30 for timeTrial. For example, 150
				// landings and 50 takeoffs reach 200 and qualify.
				if (sessionTotalMovements >= 200f)
				{
				    switch (airport) // add achievement for each airport game mode
				    {
						case Airport.KingstonJamaica:
							// Unlike the first-movement awards, the flag is checked before
							// setAchievement. The Steam call is therefore made only the first time
							// this per-airport award is reached.
							if (PlayerPrefs.GetInt("BTjamaica") != 1)
							{
								PlayerPrefs.SetInt("BTjamaica", 1);
								SteamAchievements.setAchievement("BTjamaica");
								activeAirport.displayAchievementNotification("Congrats! You just unlocked the BUILDING TRAFFIC award for this airport!", true);
							}
							break;

						case Airport.LaGuardia:
							if (PlayerPrefs.GetInt("BTnewyork") != 1)
							{
								PlayerPrefs.SetInt("BTnewyork", 1);
								SteamAchievements.setAchievement("BTnewyork");
								activeAirport.displayAchievementNotification("Congrats! You just unlocked the BUILDING TRAFFIC award for this airport!", true);
							}
							break;

						case Airport.RockyMountain:
							if (PlayerPrefs.GetInt("BTrockymt") != 1)
							{
								PlayerPrefs.SetInt("BTrockymt", 1);
								SteamAchievements.setAchievement("BTrockymt");
								activeAirport.displayAchievementNotification("Congrats! You just unlocked the BUILDING TRAFFIC award for this airport!", true);
							}
							break;

						case Airport.TorontoIsland:
							if (PlayerPrefs.GetInt("BTontario") != 1)
							{
								PlayerPrefs.SetInt("BTontario", 1);
								SteamAchievements.setAchievement("BTontario");
								activeAirport.displayAchievementNotification("Congrats! You just unlocked the BUILDING TRAFFIC award for this airport!", true);
							}
							break;

						case Airport.Vancouver:
							if (PlayerPrefs.GetInt("BTvancouver") != 1)
							{
								PlayerPrefs.SetInt("BTvancouver", 1);
								SteamAchievements.setAchievement("BTvancouver");
								activeAirport.displayAchievementNotification("Congrats! You just unlocked the BUILDING TRAFFIC award for this airport!", true);
							}
							break;
					}
				}
				break;


			case GameMode.continuousPlay:
				// continuousPlay needs 300 movements in one session, 100 more than
				// buildingTraffic.
				if (sessionTotalMovements >= 300f)
				{
				    switch (airport)
				    {
						case Airport.KingstonJamaica:
							if (PlayerPrefs.GetInt("CPjamaica") != 1)
							{
								PlayerPrefs.SetInt("CPjamaica", 1);
								SteamAchievements.setAchievement("CPjamaica");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the CONTINUOUS PLAY award for this airport!", true);
							}
							break;

						case Airport.LaGuardia:
							if (PlayerPrefs.GetInt("CPnewyork") != 1)
							{
								PlayerPrefs.SetInt("CPnewyork", 1);
								SteamAchievements.setAchievement("CPnewyork");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the CONTINUOUS PLAY award for this airport!", true);
							}
							break;

						case Airport.RockyMountain:
							if (PlayerPrefs.GetInt("CProckymt") != 1)
							{
								PlayerPrefs.SetInt("CProckymt", 1);
								SteamAchievements.setAchievement("CProckymt");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the CONTINUOUS PLAY award for this airport!", true);
							}
							break;

						case Airport.TorontoIsland:
							if (PlayerPrefs.GetInt("CPontario") != 1)
							{
								PlayerPrefs.SetInt("CPontario", 1);
								SteamAchievements.setAchievement("CPontario");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the CONTINUOUS PLAY award for this airport!", true);
							}
							break;

						case Airport.Vancouver:
							if (PlayerPrefs.GetInt("CPvancouver") != 1)
							{
								PlayerPrefs.SetInt("CPvancouver", 1);
								SteamAchievements.setAchievement("CPvancouver");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the CONTINUOUS PLAY award for this airport!", true);
							}
							break;
					}
				}
				break;


			case GameMode.move100:
				// move100 is judged on movements only, while saveScore stores the move100 best as
				// Stats.sessionScore.
				if (sessionTotalMovements >= 100f)
				{
				    switch (airport)
				    {
						case Airport.KingstonJamaica:
							if (PlayerPrefs.GetInt("move100jamaica") != 1)
							{
								PlayerPrefs.SetInt("move100jamaica", 1);
								SteamAchievements.setAchievement("move100jamaica");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the MOVE 100 award for this airport!", true);
							}
							break;

						case Airport.LaGuardia:
							if (PlayerPrefs.GetInt("move100newyork") != 1)
							{
								PlayerPrefs.SetInt("move100newyork", 1);
								SteamAchievements.setAchievement("move100newyork");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the MOVE 100 award for this airport!", true);
							}
							break;

						case Airport.RockyMountain:
							if (PlayerPrefs.GetInt("move100rockymt") != 1)
							{
								PlayerPrefs.SetInt("move100rockymt", 1);
								SteamAchievements.setAchievement("move100rockymt");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the MOVE 100 award for this airport!", true);
							}
							break;

						case Airport.TorontoIsland:
							if (PlayerPrefs.GetInt("move100ontario") != 1)
							{
								PlayerPrefs.SetInt("move100ontario", 1);
								SteamAchievements.setAchievement("move100ontario");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the MOVE 100 award for this airport!", true);
							}
							break;

						case Airport.Vancouver:
							if (PlayerPrefs.GetInt("move100vancouver") != 1)
							{
								PlayerPrefs.SetInt("move100vancouver", 1);
								SteamAchievements.setAchievement("move100vancouver");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the MOVE 100 award for this airport!", true);
							}
							break;
					}
				}
				break;


			case GameMode.timeTrial:
				// The 30-movement threshold matches the notice text for timeTrial.
				if (sessionTotalMovements >= 30f)
				{
				    switch (airport)
				    {
						case Airport.KingstonJamaica:
							if (PlayerPrefs.GetInt("TTjamaica") != 1)
							{
								PlayerPrefs.SetInt("TTjamaica", 1);
								SteamAchievements.setAchievement("TTjamaica");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the 30-plane TIME TRIAL award for this airport!", true);
							}
							break;

						case Airport.LaGuardia:
							if (PlayerPrefs.GetInt("TTnewyork") != 1)
							{
								PlayerPrefs.SetInt("TTnewyork", 1);
								SteamAchievements.setAchievement("TTnewyork");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the 30-plane TIME TRIAL award for this airport!", true);
							}
							break;

						case Airport.RockyMountain:
							if (PlayerPrefs.GetInt("TTrockymt") != 1)
							{
								PlayerPrefs.SetInt("TTrockymt", 1);
								SteamAchievements.setAchievement("TTrockymt");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the 30-plane TIME TRIAL award for this airport!", true);
							}
							break;

						case Airport.TorontoIsland:
							if (PlayerPrefs.GetInt("TTontario") != 1)
							{
								PlayerPrefs.SetInt("TTontario", 1);
								SteamAchievements.setAchievement("TTontario");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the 30-plane TIME TRIAL award for this airport!", true);
							}
							break;

						case Airport.Vancouver:
							if (PlayerPrefs.GetInt("TTvancouver") != 1)
							{
								PlayerPrefs.SetInt("TTvancouver", 1);
								SteamAchievements.setAchievement("TTvancouver");
								activeAirport.displayAchievementNotification("Congrats! You've unlocked the 30-plane TIME TRIAL award for this airport!", true);
							}
							break;

					}
				}
				break;
		} // end switch



        // Award achievements based on cross-activity:
		switch (airport)
		{ 

				case Airport.KingstonJamaica:
					// All four mode flags must equal 1 and the AM flag must still be unset. The AM
					// flag being checked first makes this award fire once per airport.
					if (PlayerPrefs.GetInt("AMjamaica") != 1 && PlayerPrefs.GetInt("TTjamaica") == 1 && PlayerPrefs.GetInt("BTjamaica") == 1
					    && PlayerPrefs.GetInt("CPjamaica") == 1 && PlayerPrefs.GetInt("move100jamaica") == 1)
					{
						PlayerPrefs.SetInt("AMjamaica", 1);
						SteamAchievements.setAchievement("AMjamaica");
						activeAirport.displayAchievementNotification("Congrats! You've unlocked the AIRPORT MADNESS award for this airport!", true);
					}
					break;

				case Airport.LaGuardia:
					if (PlayerPrefs.GetInt("AMnewyork") != 1 && PlayerPrefs.GetInt("TTnewyork") == 1 && PlayerPrefs.GetInt("BTnewyork") == 1
					    && PlayerPrefs.GetInt("CPnewyork") == 1 && PlayerPrefs.GetInt("move100newyork") == 1)
					{
						PlayerPrefs.SetInt("AMnewyork", 1);
						SteamAchievements.setAchievement("AMnewyork");
						activeAirport.displayAchievementNotification("Congrats! You've unlocked the AIRPORT MADNESS award for this airport!", true);
					}
					break;

				case Airport.RockyMountain:
					if (PlayerPrefs.GetInt("AMrockymt") != 1 && PlayerPrefs.GetInt("TTrockymt") == 1 && PlayerPrefs.GetInt("BTrockymt") == 1
					    && PlayerPrefs.GetInt("CProckymt") == 1 && PlayerPrefs.GetInt("move100rockymt") == 1)
					{
						PlayerPrefs.SetInt("AMrockymt", 1);
						SteamAchievements.setAchievement("AMrockymt");
						activeAirport.displayAchievementNotification("Congrats! You've unlocked the AIRPORT MADNESS award for this airport!", true);
					}
					break;

				case Airport.TorontoIsland:
					if (PlayerPrefs.GetInt("AMontario") != 1 && PlayerPrefs.GetInt("TTontario") == 1 && PlayerPrefs.GetInt("BTontario") == 1
					    && PlayerPrefs.GetInt("CPontario") == 1 && PlayerPrefs.GetInt("move100ontario") == 1)
					{
						PlayerPrefs.SetInt("AMontario", 1);
					    SteamAchievements.setAchievement("AMontario");
						activeAirport.displayAchievementNotification("Congrats! You've unlocked the AIRPORT MADNESS award for this airport!", true);
					}
					break;

				case Airport.Vancouver:
					if (PlayerPrefs.GetInt("AMvancouver") != 1 && PlayerPrefs.GetInt("TTvancouver") == 1 && PlayerPrefs.GetInt("BTvancouver") == 1
					    && PlayerPrefs.GetInt("CPvancouver") == 1 && PlayerPrefs.GetInt("move100vancouver") == 1)
					{
						PlayerPrefs.SetInt("AMvancouver", 1);
						SteamAchievements.setAchievement("AMvancouver");
						activeAirport.displayAchievementNotification("Congrats! You've unlocked the AIRPORT MADNESS award for this airport!", true);
					}
					break;
		} // end switch

		// One flush covers every flag set above, along with any pending crash count written
		// earlier by checkForAndSaveCrashAchievements.
		PlayerPrefs.Save();
	} // end checkForAndSaveAchievements
}
