using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// It manages aircraft voice and sounds
/// </summary>
public class Sounds : MonoBehaviour {
    public VoiceScript voiceFile;
    private AudioSource soundEffectAudioSource, voiceAudioSource, cockpitSoundAudioSource;
	
    public AudioClip explosion;		//Airplane explosion
    public AudioClip touchdown;		//Landing sound
    public AudioClip gap;					//Gap sound after callsign. Frequency confirmation.

    public List<AudioClip> pendingVoiceList = new List<AudioClip>();        //New voice ready to be used
    public List<AudioClip> activeVoiceList = new List<AudioClip>();         //Voice being used
    public bool activeVoiceListEmpty = true;    //Is activeVoiceList empty?
    /// <summary>
    /// Negative, so each clip is scheduled 0.15 s before the previous one ends. For example, a 1.2
    /// s clip queues the next one at 1.05 s.
    /// </summary>
    private float gapAdjust = -0.15f;           //Used to compensate for delay between audio clips
    public float volume =  1.0f, pitch = 1.0f;  //Standard audio clip volume and pitch
	
    public int songNumberForRepeat;				//This is used if the same audio clip is played twice
    public bool frequencyActive = false;        //Is the frequency already active?
    public bool crashSoundOn;					//Crash sound status
    public bool songTimerActive;				//Is a wait timer active?

    /// <summary>
    /// Audio sources
    /// </summary>
    private void Awake() {
        // At least four AudioSources must be on this object, or indexing throws. Index 0 is not
        // used here.
        AudioSource[] audioSources = GetComponents<AudioSource>();
        soundEffectAudioSource = audioSources[1];
        voiceAudioSource = audioSources[2];
        cockpitSoundAudioSource = audioSources[3];
    }
	
    /// <summary>
    /// Explosion sound
    /// </summary>
    public void playExplosion() {
        soundEffectAudioSource.PlayOneShot(explosion, 1.5f);
    }
	
    /// <summary>
    /// Touchdown sound
    /// </summary>
    public void playTouchdown() {
        soundEffectAudioSource.PlayOneShot(touchdown, 0.1f);
    }
	
    /// <summary>
    /// Multiple transmissions are managed in a queue. Each transmission (voice, csign, rep, rwy) is an host aircraft. Host aircraft transmission ends with 
	/// a "frequency active" period, marked by finishedTransmission() function, in which other aircraft wait anxiously with their transmission clips. 
	/// Order in which the clips are played:
	/// Callsign - gap - Reply - runway - gap
    /// </summary>
    /// <param name="voice"></param>
    /// <param name="csign"></param>
    /// <param name="rep"></param>
    /// <param name="rwy"></param>
    public void transmissionQueue(int voice, string csign, string rep, string rwy) {

        // While the frequency is idle, clips left over in pending are discarded. While it is busy,
        // new clips are appended to those already waiting.
        if (!frequencyActive) {
            pendingVoiceList.Clear();
        }
		
		// A voice number other than 1 to 3 keeps whatever voiceFile, volume and pitch were set
		// before.
		switch(voice) {
            case 1 : voiceFile = GetComponent<Voice1>();
				volume = 0.6f;		//Sound file volume
				voiceAudioSource.pitch = 1.03f;	//Sound file pitch
				break;
			case 2 : voiceFile = GetComponent<Voice2>();
				volume = 0.7f;
				voiceAudioSource.pitch = 1.00f;
				break;
			case 3 : voiceFile = GetComponent<Voice3>();
				volume = 1.15f;
				voiceAudioSource.pitch = 1.00f;
				break;
		}

        // Each empty part is skipped. A null string does not equal string.Empty, so it would be
        // passed on.
        if (csign != string.Empty) {
            callsign(csign);
        }
        if (rep != string.Empty) {
            reply(rep);
        }
        if (rwy != string.Empty) {
            runway(rwy);
        }

        // Playback starts only if the frequency is free. Otherwise the clips wait in pending until
        // finishedTransmission calls pendingToActive.
        pendingToActive();
    }

    /// <summary>
    /// Aircraft (host or not) waiting to transmit. This is the third part of transmissionQueue().
    /// </summary>
    public void pendingToActive() {
        if (frequencyActive) {
            return;
        }
		
        // All pending clips are appended to the active list in their original order before pending
        // is emptied.
        if(pendingVoiceList.Count != 0) {
            for (int a=0; a<pendingVoiceList.Count; a++) {
                activeVoiceList.Add(pendingVoiceList[a]);
            }
            pendingVoiceList.Clear();
            transmit();
        }
    }
	
    /// <summary>
    /// Aircraft transmit (host or not) ("trasmit" it's the enligsh name traduced in italian "trasmetto", 
    /// wich means "transmit")
    /// </summary>
    public void transmit() {
        frequencyActive = true;
        startVoiceList();
    }

    /// <summary>
    /// Playing voiceList
    /// </summary>
    private void startVoiceList() {
        // activeVoiceList must hold at least one clip. Here it is reached only after
        // pendingToActive has moved clips in.
        activeVoiceListEmpty = false;
		
        voiceAudioSource.PlayOneShot(activeVoiceList[0], volume);
        float wait = activeVoiceList[0].length + gapAdjust;
		
        Invoke ("continueVoiceList", wait);
        // The cockpit loop runs for the whole transmission and is stopped only when the active
        // list empties.
        cockpitSoundAudioSource.clip = voiceFile.cockpit;
        cockpitSoundAudioSource.loop = true;
        cockpitSoundAudioSource.Play();
    }

    /// <summary>
    /// Continuing voiceList
    /// </summary>
    private void continueVoiceList() {
        // Removes the clip that has just finished, one per call, until the list is empty.
        if(activeVoiceList.Count > 0) {
            activeVoiceList.RemoveAt(0);
        }
        if (activeVoiceList.Count == 0) {
            cockpitSoundAudioSource.Stop();
            activeVoiceListEmpty = true;
            finishedTransmission();
        } else {
            voiceAudioSource.PlayOneShot (activeVoiceList[0], volume);
            float wait = activeVoiceList[0].length + gapAdjust;
            Invoke ("continueVoiceList", wait);
        }
    }
	
    /// <summary>
    /// Finished transmission. This is the "frequency active" period.
    /// </summary>
    public void finishedTransmission() {
        // The flag is cleared before pendingToActive, so clips queued during this transmission
        // start straight away.
        frequencyActive = false;
        pendingToActive();
    }

    /// <summary>
    /// Creates callsign audio track list
    /// </summary>
    /// <param name="csign">Callsing of host aircraft</param>
    public void callsign(string csign) {

        // The first three characters choose the airline clip, and an unknown prefix plays roger
        // instead. csign must have at least 6 characters, or Substring or the digit loop throws.
        switch(csign.Substring(0,3)) {
            case "BGT" : pendingVoiceList.Add(voiceFile.bigjet); break;
            case "STB" : pendingVoiceList.Add(voiceFile.starburst); break;
            case "SLJ" : pendingVoiceList.Add(voiceFile.slamjet); break;
            case "BLS" : pendingVoiceList.Add(voiceFile.bluestar); break;
            case "BJT" : pendingVoiceList.Add(voiceFile.budget); break;
            case "FTJ" : pendingVoiceList.Add(voiceFile.futurejet); break;
            case "BZZ" : pendingVoiceList.Add(voiceFile.buzz); break;
            case "STL" : pendingVoiceList.Add(voiceFile.steelflight); break;
            case "NTM" : pendingVoiceList.Add(voiceFile.nightmare); break;
            case "STM" : pendingVoiceList.Add(voiceFile.steamerflight); break;
            case "INF" : pendingVoiceList.Add(voiceFile.ironflight); break;
            case "CPR" : pendingVoiceList.Add(voiceFile.copperflight); break;

            default : pendingVoiceList.Add(voiceFile.roger); break;
        }
		
        // Reads the characters at positions 3 to 5 and skips any that are not digits. For example,
        // "BGT123" gives bigjet, one, two, three.
        for (int a=3; a<6; a++) {
            switch(csign[a]) {
                case '0': pendingVoiceList.Add(voiceFile.zero); break;
                case '1': pendingVoiceList.Add(voiceFile.one); break;
                case '2': pendingVoiceList.Add(voiceFile.two); break;
                case '3': pendingVoiceList.Add(voiceFile.three); break;
                case '4': pendingVoiceList.Add(voiceFile.four); break;
                case '5': pendingVoiceList.Add(voiceFile.five); break;
                case '6': pendingVoiceList.Add(voiceFile.six); break;
                case '7': pendingVoiceList.Add(voiceFile.seven); break;
                case '8': pendingVoiceList.Add(voiceFile.eight); break;
                case '9': pendingVoiceList.Add(voiceFile.nine); break;
            }
        }
    }
	
    /// <summary>
    /// Creates reply audio track list
    /// </summary>
    /// <param name="rep">Reply of host aircraft</param>
    public void reply(string rep) {

        // A reply with no matching case adds no clip.
        switch(rep) {
            case "request_taxi" : pendingVoiceList.Add(voiceFile.request_taxi); break;
            case "taxiing_to" : pendingVoiceList.Add(voiceFile.taxiing_to); break;
            case "will" : pendingVoiceList.Add(voiceFile.will); break;
            case "is" : pendingVoiceList.Add(voiceFile._is); break;
            case "hold_short" : pendingVoiceList.Add(voiceFile.hold_short); break;
            case "line_up" : pendingVoiceList.Add(voiceFile.line_up); break;
            case "right_turn" : pendingVoiceList.Add(voiceFile.right_turn); break;
            case "left_turn" : pendingVoiceList.Add(voiceFile.left_turn); break;
            case "cleared_for_takeoff" : pendingVoiceList.Add(voiceFile.cleared_for_takeoff); break;
            case "cleared_immediate_takeoff" : pendingVoiceList.Add(voiceFile.cleared_immediate_takeoff); break;
            case "cleared_to_land" : pendingVoiceList.Add(voiceFile.cleared_to_land); break;
            case "speed_up" : pendingVoiceList.Add(voiceFile.speed_up); break;
            case "slow_down" : pendingVoiceList.Add(voiceFile.slow_down); break;
            case "going_around" : pendingVoiceList.Add(voiceFile.going_around); break;
            case "hold_overhead" : pendingVoiceList.Add(voiceFile.hold_overhead); break;
            case "will_land" : pendingVoiceList.Add(voiceFile.will_land); break;
            case "cross" : pendingVoiceList.Add(voiceFile.cross); break;
			
            case "ready_for_departure" : pendingVoiceList.Add(voiceFile.ready_for_departure); break;
            case "engine_failure" : pendingVoiceList.Add(voiceFile.engine_failure); break;
            case "hydraulic_failure" : pendingVoiceList.Add(voiceFile.hydraulic_failure); break;
            case "losing_control" : pendingVoiceList.Add(voiceFile.losing_control); break;
            case "birdstrike" : pendingVoiceList.Add(voiceFile.birdstrike); break;
            case "medical_emergency" : pendingVoiceList.Add(voiceFile.medical_emergency); break;
            case "engine_fire" : pendingVoiceList.Add(voiceFile.engine_fire); break;
            case "fire_on_board" : pendingVoiceList.Add(voiceFile.fire_on_board); break;
            case "returning_to_land" : pendingVoiceList.Add(voiceFile.returning_to_land); break;
            case "terrorist_hijack" : pendingVoiceList.Add(voiceFile.terrorist_hijack); break;
            case "roger" : pendingVoiceList.Add(voiceFile.roger); break;
            case "expedite_off" : pendingVoiceList.Add(voiceFile.expedite_off); break;
            case "abort_takeoff" : pendingVoiceList.Add(voiceFile.abort_takeoff); break;
            case "thank_you" : pendingVoiceList.Add(voiceFile.thank_you); break;
            case "on_the_pushback" : pendingVoiceList.Add(voiceFile.on_the_pushback); break;
			
            default : break;
        }
    }
	
    /// <summary>
    /// Creates runway audio track list
    /// </summary>
    /// <param name="rwy">Runway to be reached by host aircraft</param>
    public void runway(string rwy) {

        // For example, "RUNWAY 09L" becomes "09L", which plays runway, zero, nine, left.
        // Characters other than digits, R and L are skipped.
        rwy = rwy.Replace("RUNWAY ", string.Empty);
		
        pendingVoiceList.Add(voiceFile.runway);
		
        for (int a=0; a<rwy.Length; a++) {
            switch(rwy[a]) {
                case '0': pendingVoiceList.Add(voiceFile.zero); break;
                case '1': pendingVoiceList.Add(voiceFile.one); break;
                case '2': pendingVoiceList.Add(voiceFile.two); break;
                case '3': pendingVoiceList.Add(voiceFile.three); break;
                case '4': pendingVoiceList.Add(voiceFile.four); break;
                case '5': pendingVoiceList.Add(voiceFile.five); break;
                case '6': pendingVoiceList.Add(voiceFile.six); break;
                case '7': pendingVoiceList.Add(voiceFile.seven); break;
                case '8': pendingVoiceList.Add(voiceFile.eight); break;
                case '9': pendingVoiceList.Add(voiceFile.nine); break;
                case 'R': pendingVoiceList.Add(voiceFile.right); break;
                case 'L': pendingVoiceList.Add(voiceFile.left); break;
            }
        }
    }
}
