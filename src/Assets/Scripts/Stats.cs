using UnityEngine;

//this code keeps a static reference to the stats object and keeps it alive when we load a scene.
public class Stats : MonoBehaviour {
	public static Stats stats { get; private set;}



	public static float sessionScore;
	public static float sessionLandings;
	public static float sessionTakeoffs;
	public static float sessionMishaps;
	public static float sessionSanity = 0.5f;
	public static float sessionTimeElapsed;
	public static int numPlanesWaiting;


	void Awake () {
		stats = this;
		DontDestroyOnLoad (transform.gameObject); //this is what actually keeps the game object from being destroyed when a scene loads
	}




	// Use this for initialization
	void Start () {

	}


	public static void reset() {
		sessionScore = 0;
		sessionLandings = 0;
		sessionTakeoffs = 0;
		sessionMishaps = 0;
		sessionTimeElapsed = 0;
		sessionSanity = 0;
	}

}
