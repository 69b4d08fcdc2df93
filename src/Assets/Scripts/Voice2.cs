using UnityEngine;

/// <summary>
/// Voice 2, loaded from Resources/voices2.
/// </summary>
public class Voice2 : VoiceScript {

	void Start () {
		loadVoice("voices2");
	}
}
