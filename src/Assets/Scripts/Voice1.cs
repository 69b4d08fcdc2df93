/*
 * Loads the first voice's recorded clips from the Resources folder "voices1" into the inherited
 * VoiceScript fields, one field per spoken word or phrase. Sounds picks this component for voice 1
 * and strings these clips into queued radio transmissions, so the fields stay null until Start has
 * run.
 */
using UnityEngine;

/// <summary>
/// Voice 1 male original voice. They are obtained by loading audio files named as the variables associated. 
/// </summary>
public class Voice1 : VoiceScript {
	
    void Start () {
        // Looped under voice playback for the whole transmission. Resources.Load yields null for a
        // missing file, and the cast passes that null through.
        cockpit = (AudioClip) Resources.Load("voices1/cockpit");

        // Digits are read one clip per character for callsign numbers and runway numbers. For
        // "RUNWAY 09" Sounds queues runway, zero, nine.
        zero = (AudioClip) Resources.Load("voices1/zero");
        one = (AudioClip) Resources.Load("voices1/one");
        two = (AudioClip) Resources.Load("voices1/two");
        three = (AudioClip) Resources.Load("voices1/three");
        four = (AudioClip) Resources.Load("voices1/four");
        five = (AudioClip) Resources.Load("voices1/five");
        six = (AudioClip) Resources.Load("voices1/six");
        seven = (AudioClip) Resources.Load("voices1/seven");
        eight = (AudioClip) Resources.Load("voices1/eight");
        nine = (AudioClip) Resources.Load("voices1/nine");
        ten = (AudioClip) Resources.Load("voices1/ten");

        november = (AudioClip) Resources.Load("voices1/november");
        yankee = (AudioClip) Resources.Load("voices1/yankee");

        // Sounds maps a callsign's first three letters to these names, for example "BGT" to
        // bigjet. An unknown prefix falls back to roger.
        starburst = (AudioClip) Resources.Load("voices1/starburst");
        slamjet = (AudioClip) Resources.Load("voices1/slamjet");
        bluestar = (AudioClip) Resources.Load("voices1/bluestar");
        budget = (AudioClip) Resources.Load("voices1/budget");
        bigjet = (AudioClip) Resources.Load("voices1/bigjet");
        jet = (AudioClip) Resources.Load("voices1/jet");
        transamerica = (AudioClip) Resources.Load("voices1/transamerica");
        pacific = (AudioClip) Resources.Load("voices1/pacific");
        atlantic = (AudioClip) Resources.Load("voices1/atlantic");
        prairie = (AudioClip) Resources.Load("voices1/prairie");
		
        // Field and file names differ here: futurejet reads the file future_jet and steamerflight
        // reads steamer_flight, so renaming a file means changing the string, not the field.
        futurejet = (AudioClip) Resources.Load("voices1/future_jet");
        buzz = (AudioClip) Resources.Load("voices1/buzz");
        steamerflight = (AudioClip) Resources.Load("voices1/steamer_flight");
        steelflight = (AudioClip) Resources.Load("voices1/steel_flight");
        ironflight = (AudioClip) Resources.Load("voices1/iron_flight");
        copperflight = (AudioClip) Resources.Load("voices1/copper_flight");
        starvoyager = (AudioClip) Resources.Load("voices1/star_voyager");
        cougar = (AudioClip) Resources.Load("voices1/cougar");
        viper = (AudioClip) Resources.Load("voices1/viper");
        voodoo = (AudioClip) Resources.Load("voices1/voodoo");
        nightmare = (AudioClip) Resources.Load("voices1/nightmare");
        bam = (AudioClip) Resources.Load("voices1/bam");

        // Reply clips, selected by Sounds from keys such as "request_taxi"; each key queues
        // exactly one clip.
        request_taxi = (AudioClip) Resources.Load("voices1/request_taxi");
        taxiing_to = (AudioClip) Resources.Load("voices1/taxiing_to");
        will = (AudioClip) Resources.Load("voices1/will");
        _is = (AudioClip) Resources.Load("voices1/_is");
        hold_short = (AudioClip) Resources.Load("voices1/hold_short");
        line_up = (AudioClip) Resources.Load("voices1/line_up");
        right_turn = (AudioClip) Resources.Load("voices1/right_turn");
        left_turn = (AudioClip) Resources.Load("voices1/left_turn");
        cleared_for_takeoff = (AudioClip) Resources.Load("voices1/cleared_for_takeoff");
        cleared_immediate_takeoff = (AudioClip) Resources.Load("voices1/cleared_immediate_takeoff");
        cleared_to_land = (AudioClip) Resources.Load("voices1/cleared_to_land");
        speed_up = (AudioClip) Resources.Load("voices1/speed_up");
        slow_down = (AudioClip) Resources.Load("voices1/slow_down");
        going_around = (AudioClip) Resources.Load("voices1/going_around");
        hold_overhead = (AudioClip) Resources.Load("voices1/hold_overhead");
        will_land = (AudioClip) Resources.Load("voices1/will_land");
        cross = (AudioClip) Resources.Load("voices1/cross");

        // runway opens every runway readout, right voices an R suffix and left voices an L suffix
        // of the designator.
        runway = (AudioClip) Resources.Load("voices1/runway");
        left = (AudioClip) Resources.Load("voices1/left");
        right = (AudioClip) Resources.Load("voices1/right");

        ready_for_departure = (AudioClip) Resources.Load("voices1/ready_for_departure");

        // Emergency calls, queued through the same reply keys as the routine phrases above.
        engine_failure = (AudioClip) Resources.Load("voices1/engine_failure");
        hydraulic_failure = (AudioClip) Resources.Load("voices1/hydraulic_failure");
        losing_control = (AudioClip) Resources.Load("voices1/losing_control");
        birdstrike = (AudioClip) Resources.Load("voices1/birdstrike");
        medical_emergency = (AudioClip) Resources.Load("voices1/medical_emergency");
        engine_fire = (AudioClip) Resources.Load("voices1/engine_fire");
        fire_on_board = (AudioClip) Resources.Load("voices1/fire_on_board");
        returning_to_land = (AudioClip) Resources.Load("voices1/returning_to_land");
        terrorist_hijack = (AudioClip) Resources.Load("voices1/terrorist_hijack");

        // roger doubles as the fallback callsign clip when a prefix matches none of the airline
        // cases.
        roger = (AudioClip) Resources.Load("voices1/roger");
        expedite_off = (AudioClip) Resources.Load("voices1/expedite_off");
        abort_takeoff = (AudioClip) Resources.Load("voices1/abort_takeoff");
        thank_you = (AudioClip) Resources.Load("voices1/thank_you");
        on_the_pushback = (AudioClip) Resources.Load("voices1/on_the_pushback");
    }
}
