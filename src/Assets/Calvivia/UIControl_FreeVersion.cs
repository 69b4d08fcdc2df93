/*
 * Unlock screen: pressing Return, or calling unlock directly, checks the trimmed input against a
 * fixed set of keys. A match shows the unlocked text, stores 1 under free_version_purchased and
 * opens the level menu, while a miss shows the wrong-key message. buyNow opens a checkout page and
 * hides its message five seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class UIControl_FreeVersion : MonoBehaviour {

	public 	GameObject				LoadingScene;
	public 	UnityEngine.UI.Image	LoadingBar ;
	
	public  UnityEngine.UI.InputField inputField;

	public 	GameObject wrong_key;
	public 	GameObject opening_browser_window;
	public 	GameObject unlocked_text;

	/// <summary>
	/// All three messages start hidden.
	/// </summary>
	void Start () {
		wrong_key.SetActive(false);
		opening_browser_window.SetActive(false);
		unlocked_text.SetActive(false);

	}


	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so holding Return runs unlock
		// once.
		if (Input.GetKeyDown(KeyCode.Return)){
			unlock();
		}
	}





	public void unlock(){

		string col = inputField.text;
		col = col.Trim ();  // remove leading and trailing whitespace (such as a return key being pressed)


		// check the unlock key
		if( col == "C5ECCE123D37C93266158BB284E34" ||
		    col == "847FDED5E5CE6B85692991EE5CE27" ||
		    col == "DBEBD1BD1F916F44641DB581E75C6" ||
		    col == "33A6DC69EC9F26F9584C6C266ECE3" ||
		    col == "85AF87BFE3A5C91B8F3EF9B55BB6F"){
			Debug.Log ("unlocked!");
			wrong_key.SetActive(false);
			opening_browser_window.SetActive(false);
			unlocked_text.SetActive(true);
			PlayerPrefs.SetInt("free_version_purchased", 1); 
			SceneManager.LoadScene("ChooseLevel");

		}

		else{
			// A miss changes only the message; the typed text stays as it was.
			wrong_key.SetActive(true);
		}

	}



	public void selectIntro(){
		SceneManager.LoadScene("Intro");
	}



	public void selectLevel1(){
		SceneManager.LoadScene("PlayingLimitedVersion");
	}




	public void buyNow(){
		opening_browser_window.SetActive(true);
		// Invoke finds the method by name, so renaming hideBrowserLoadingMessage silently stops
		// the delayed hide.
		Invoke("hideBrowserLoadingMessage", 5);   // after 5 seconds

		Application.OpenURL("https://sites.fastspring.com/examplestore/checkout/airportmadness3dfullversion");
	}

	public void hideBrowserLoadingMessage(){
		opening_browser_window.SetActive(false);
	}

}
