/*
 * Traffic-pattern menu: on start it copies the two runway labels left in GameManager by the level
 * screen onto its two buttons. Each button method stores a traffic pattern in GameManager, then
 * loads the game-mode scene asynchronously while filling the loading bar. selectChooseLevel goes
 * back with a synchronous load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using System.Collections;

public class UIControl_ChooseTrafficPattern : MonoBehaviour {

	public GameObject		LoadingScene;
	public UnityEngine.UI.Image	LoadingBar ;

	public UnityEngine.UI.Text ButtonA;
	public UnityEngine.UI.Text ButtonB;

	/// <summary>
	/// Start runs once this scene has loaded, and by then the previous screen has already written
	/// the labels into the static fields.
	/// </summary>
	void Start () {

		ButtonA.text =	GameManager.chooseRunwayButtonA;
		ButtonB.text =	GameManager.chooseRunwayButtonB;

	}

	// back button to the previous stage
	public void selectChooseLevel(){
		SceneManager.LoadScene("ChooseLevel");
	}


	public void trafficPatternA(){
		GameManager.trafficPattern =  GameManager.TrafficPattern.PatternB;

		StartCoroutine(trafficPatternACoroutine());	
	}

	/// <summary>
	/// Polls the load every frame, copying progress (0 to 1) onto the bar until isDone.
	/// </summary>
	IEnumerator trafficPatternACoroutine()
	{
		// load next scene
		AsyncOperation async;
		async = SceneManager.LoadSceneAsync("ChooseGameMode");
		
		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}
	



	public void trafficPatternB(){
		GameManager.trafficPattern =  GameManager.TrafficPattern.PatternA;

		StartCoroutine(trafficPatternBCoroutine());	
	}

	IEnumerator trafficPatternBCoroutine()
	{
		// load next scene
		LoadingScene.SetActive(true);   // show the Loading Screen
		
		AsyncOperation async;
		async = SceneManager.LoadSceneAsync("ChooseGameMode");
		
		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}
}
