using UnityEngine;
using UnityEngine.SceneManagement;

using System.Collections;

public class UIControl_Intro : MonoBehaviour {


	public GameObject		LoadingScene;
	public UnityEngine.UI.Image	LoadingBar ;

	// Use this for initialization
	void Start () {

		PlayerPrefs.SetInt("free_version_purchased", 1);     // for making sure all levels are unlocked by default, after shutting down app

	}


	public void selectLocalHighScores(){
		SceneManager.LoadScene("LocalHighScores");
	}


	public void selectInstructions(){
		SceneManager.LoadScene("Instructions");

   }


  public void selectSettings(){
		SceneManager.LoadScene("Settings");
   }

	
	public void selectChooseLevel () {      // load the ChooseLevel stage

		if (PlayerPrefs.GetInt("free_version_purchased") == 1) {	// free version already purchased
			StartCoroutine (ChooseLevelCoroutine ());
			
		} else {									
			StartCoroutine (freeVersionCoroutine ());	// free version not purchased
		}
	}




	IEnumerator freeVersionCoroutine()
	{
		AsyncOperation async;
		async = SceneManager.LoadSceneAsync("FreeVersion");
		
		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}



	IEnumerator ChooseLevelCoroutine()
	{
		AsyncOperation async;
		async = SceneManager.LoadSceneAsync("ChooseLevel");
		
		LoadingBar.fillAmount = 0;
		
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
			yield return null;
		}
		
	}



   public void quitGame(){
		PlayerPrefs.Save ();
        Application.Quit();

   }

}
