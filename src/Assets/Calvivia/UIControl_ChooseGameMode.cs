/*
 * Game-mode menu: each of the four mode-select methods writes its mode into the static
 * GameManager.gameMode, then starts a coroutine that shows the loading screen, picks the airport
 * scene from GameManager.airport and loads it asynchronously while filling the loading bar. The
 * airport is chosen earlier on the level screen, so this screen only reads it. Because both values
 * live in static fields, they are still set after the scene changes. selectChooseTrafficPattern
 * goes back one screen with a plain synchronous load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using System.Collections;

public class UIControl_ChooseGameMode : MonoBehaviour {

	public GameObject		LoadingScene;
	public UnityEngine.UI.Image	LoadingBar ;

	/// <summary>
	/// Shared by all four coroutines; holds the most recent scene load so the loop can poll it
	/// frame by frame.
	/// </summary>
	private AsyncOperation 	async;

	void Start () {

	}


	/// <summary>
	/// Synchronous load, so no loading bar is shown for going back.
	/// </summary>
	public void selectChooseTrafficPattern(){
		SceneManager.LoadScene("ChooseTrafficPattern");
	}




	public void selectContinuousPlay(){

		// game mode: continuous play
		GameManager.gameMode =  GameMode.continuousPlay; 

		// The mode is stored before the load starts, so it is already in place when the airport
		// scene opens.
		StartCoroutine(ContinuousPlayCoroutine());	
	}



	/// <summary>
	/// Runs across frames: each yield return null resumes on the next frame, so the bar is
	/// refreshed once per frame until the load finishes.
	/// </summary>
	IEnumerator ContinuousPlayCoroutine() {

		LoadingScene.SetActive(true);   // show the Loading Screen

		// select the scene to load
		switch (GameManager.airport) {
		// GameManager.airport must be one of these five values for async to be set before the loop
		// below reads it.
		case Airport.KingstonJamaica:
				async = SceneManager.LoadSceneAsync("KingstonJamaica");
				break;

		case Airport.TorontoIsland:
				async = SceneManager.LoadSceneAsync("TorontoIsland");
				break;

		case Airport.RockyMountain:
				async = SceneManager.LoadSceneAsync("RockyMountain");
				break;

		case Airport.LaGuardia:
				async = SceneManager.LoadSceneAsync("LaGuardia");
				break;

		case Airport.Vancouver:
				async = SceneManager.LoadSceneAsync("Vancouver");
				break;
		}
		


	    LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			// fillAmount uses the same 0 to 1 range as progress, so a progress of 0.5 shows a
			// half-filled bar.
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}

	}



	/// <summary>
	/// Same flow as selectContinuousPlay, with the building-traffic mode.
	/// </summary>
	public void selectBuildingTraffic(){
		GameManager.gameMode =  GameMode.buildingTraffic; 

		StartCoroutine(BuildingTrafficCoroutine());	
	}



	/// <summary>
	/// Same steps as ContinuousPlayCoroutine; only the mode stored beforehand differs.
	/// </summary>
	IEnumerator BuildingTrafficCoroutine()
	{
		LoadingScene.SetActive(true);   // show the Loading Screen

		// select the scene to load
		switch (GameManager.airport) {
			case Airport.KingstonJamaica:
				async = SceneManager.LoadSceneAsync("KingstonJamaica");
				break;
			
			case Airport.TorontoIsland:
				async = SceneManager.LoadSceneAsync("TorontoIsland");
				break;
			
			case Airport.RockyMountain:
				async = SceneManager.LoadSceneAsync("RockyMountain");
				break;
			
			case Airport.LaGuardia:
				async = SceneManager.LoadSceneAsync("LaGuardia");
				break;
			
			case Airport.Vancouver:
				async = SceneManager.LoadSceneAsync("Vancouver");
				break;
		}

		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}





	/// <summary>
	/// Same flow as selectContinuousPlay, with the time-trial mode.
	/// </summary>
	public void selectTimeTrial(){
		GameManager.gameMode =  GameMode.timeTrial; 
		
		StartCoroutine(TimeTrialCoroutine());	
	}
	
	
	
	IEnumerator TimeTrialCoroutine()
	{
		LoadingScene.SetActive(true);   // show the Loading Screen
		
		// select the scene to load
		switch (GameManager.airport) {
			case Airport.KingstonJamaica:
				async = SceneManager.LoadSceneAsync("KingstonJamaica");
				break;
			
			case Airport.TorontoIsland:
				async = SceneManager.LoadSceneAsync("TorontoIsland");
				break;
			
			case Airport.RockyMountain:
				async = SceneManager.LoadSceneAsync("RockyMountain");
				break;
			
			case Airport.LaGuardia:
				async = SceneManager.LoadSceneAsync("LaGuardia");
				break;
			
			case Airport.Vancouver:
				async = SceneManager.LoadSceneAsync("Vancouver");
				break;
		}
		
		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}



	/// <summary>
	/// Same flow as selectContinuousPlay, with the move100 mode.
	/// </summary>
	public void selectMove100(){
		GameManager.gameMode =  GameMode.move100; 

		StartCoroutine(Move100Coroutine());	
	}

	/// <summary>
	/// Same steps as ContinuousPlayCoroutine, reusing the shared async field.
	/// </summary>
	IEnumerator Move100Coroutine()
	{
		LoadingScene.SetActive(true);   // show the Loading Screen

		// select the scene to load
		switch (GameManager.airport) {
			case Airport.KingstonJamaica:
				async = SceneManager.LoadSceneAsync("KingstonJamaica");
				break;
			
			case Airport.TorontoIsland:
				async = SceneManager.LoadSceneAsync("TorontoIsland");
				break;
			
			case Airport.RockyMountain:
				async = SceneManager.LoadSceneAsync("RockyMountain");
				break;
			
			case Airport.LaGuardia:
				async = SceneManager.LoadSceneAsync("LaGuardia");
				break;
			
			case Airport.Vancouver:
				async = SceneManager.LoadSceneAsync("Vancouver");
				break;
		}

		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
	}
}
