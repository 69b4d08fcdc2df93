using UnityEngine;

/// <summary>
/// Voice 3, loaded from Resources/voices3.
/// </summary>
public class Voice3 : VoiceScript {

	void Start () {
		loadVoice("voices3");
	}
}
