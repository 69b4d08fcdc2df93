using System.Reflection;
using UnityEngine;

/// <summary>
/// The clips of one radio voice, as Sounds plays them. Voice1 loads its own; Voice2 and Voice3 load theirs
/// from their Resources folder, one file named as each clip.
/// </summary>
public class VoiceScript : MonoBehaviour {

	public AudioClip cockpit;
	public AudioClip zero, one, two, three, four, five, six, seven, eight, nine, ten;
	public AudioClip november, yankee;
	public AudioClip starburst, slamjet, bluestar, budget, bigjet, jet, transamerica, pacific, atlantic, prairie;
	public AudioClip futurejet, buzz, steamerflight, steelflight, ironflight, copperflight, starvoyager, cougar, viper, voodoo, nightmare, bam;
	public AudioClip request_taxi, taxiing_to, will, _is, hold_short, line_up, right_turn, left_turn, cleared_for_takeoff, cleared_immediate_takeoff;
	public AudioClip cleared_to_land, speed_up, slow_down, going_around, hold_overhead, will_land, cross, runway, left, right, ready_for_departure;
	public AudioClip engine_failure, hydraulic_failure, losing_control, birdstrike, medical_emergency, engine_fire, fire_on_board, returning_to_land, terrorist_hijack;
	public AudioClip roger, expedite_off, abort_takeoff, thank_you, on_the_pushback;

	protected void loadVoice (string folder) {
		foreach (FieldInfo clip in typeof(VoiceScript).GetFields()) {
			clip.SetValue(this, (AudioClip) Resources.Load(folder + "/" + clip.Name));
		}
	}
}
