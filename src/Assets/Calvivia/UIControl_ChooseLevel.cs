/*
 * Level menu: each of the five level methods records an airport and two runway labels in static
 * GameManager fields, then starts a coroutine that loads the traffic-pattern scene asynchronously
 * while filling the loading bar. That scene copies the two labels onto its buttons, and the
 * game-mode screen later reads the airport to pick which airport scene to load. selectIntro
 * returns to the intro scene with a plain synchronous load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using System.Collections;

public class UIControl_ChooseLevel : MonoBehaviour {

	public GameObject		LoadingScene;
	public UnityEngine.UI.Image	LoadingBar ;

	// Use this for initialization
	void Start () {

	}

	public void selectIntro(){
		SceneManager.LoadScene("Intro");
	}


    public void selectLevel1(){

		GameManager.airport = Airport.KingstonJamaica;

		// Labels A and B list opposite ends of the same runways: by runway numbering, 12 plus 18
		// gives 30, a heading 180 degrees apart.
		GameManager.chooseRunwayButtonA = "RUNWAY 12";
		GameManager.chooseRunwayButtonB = "RUNWAY 30";	 

		StartCoroutine(Level1Coroutine());	


    }
	
	/// <summary>
	/// Uses a local AsyncOperation; the loop copies the 0 to 1 load progress onto the bar once per
	/// frame until the scene is ready.
	/// </summary>
	IEnumerator Level1Coroutine()
	{
		// load next scene
		AsyncOperation async;
		async = SceneManager.LoadSceneAsync("ChooseTrafficPattern");
		
		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}


    /// <summary>
    /// Airport and runway labels for level 2; each label lists three runway ends.
    /// </summary>
    public void selectLevel2(){

		GameManager.airport = Airport.TorontoIsland;

		GameManager.chooseRunwayButtonA = "RWYS 24,26,33";
		GameManager.chooseRunwayButtonB = "RWYS 06,08,15";

		StartCoroutine(Level2Coroutine());	
    }


	/// <summary>
	/// Same load and bar updates as Level1Coroutine.
	/// </summary>
	IEnumerator Level2Coroutine()
	{
		AsyncOperation async;
		async = SceneManager.LoadSceneAsync("ChooseTrafficPattern");
		
		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}



    /// <summary>
    /// Airport and runway labels for level 3.
    /// </summary>
    public void selectLevel3(){

		GameManager.airport = Airport.RockyMountain;
		GameManager.chooseRunwayButtonA = "RWYS 03, 30L, 30R";
		GameManager.chooseRunwayButtonB = "RWYS 21, 12L, 12R";

		StartCoroutine(Level3Coroutine());	
    }


	/// <summary>
	/// Same load and bar updates as Level1Coroutine.
	/// </summary>
	IEnumerator Level3Coroutine()
	{
		AsyncOperation async;
		async = SceneManager.LoadSceneAsync("ChooseTrafficPattern");
		
		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}



    /// <summary>
    /// Airport and runway labels for level 4.
    /// </summary>
    public void selectLevel4(){

		GameManager.airport = Airport.LaGuardia;
		GameManager.chooseRunwayButtonA = "RWYS 04, 13";
		GameManager.chooseRunwayButtonB = "RWYS 22, 31";

		StartCoroutine(Level4Coroutine());	
    }


	IEnumerator Level4Coroutine()
	{
		AsyncOperation async;
		async = SceneManager.LoadSceneAsync("ChooseTrafficPattern");
		
		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}




    /// <summary>
    /// Airport and runway labels for level 5.
    /// </summary>
    public void selectLevel5(){

		GameManager.airport = Airport.Vancouver;
		GameManager.chooseRunwayButtonA = "RWYS 09, 17";
		GameManager.chooseRunwayButtonB = "RWYS 27, 35";

		StartCoroutine(Level3Coroutine());	
    }

	IEnumerator Level5Coroutine()
	{
		AsyncOperation async;
		async = SceneManager.LoadSceneAsync("ChooseTrafficPattern");
		
		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}
}
