using UnityEngine;
using UnityEngine.UI; /* we're using a UI element here */

/// <summary>
/// This is a class for the windows that pop up at the top of the screen when we get messages like "choose level" or 
/// "welcome to". 
/// </summary>
public class AchievementNotification : MonoBehaviour {

	public Text comment;
	public Image image;
	public float targetYPos = 2000;


	// Use this for initialization
	void Start () {
		targetYPos = Screen.height + 111; //111 is how tall the Achievement notification gameObject is, creating a slide effect later in the Update function
		this.transform.position = new Vector3(this.transform.position.x, targetYPos, this.transform.position.z);
	}


	//display bar
	public void showWindow(string txt, bool img = true) {
		comment.text = txt;
		targetYPos = Screen.height - 100;
		// Clearing a pending hide first makes each new message restart the full 10 second timer,
		// so an older call cannot hide a newer message early.
		CancelInvoke ("hideWindow");
		Invoke ("hideWindow", 10.0f);

		if(img) {
			image.enabled = true;
		}
		else {
			image.enabled = false;
		}

	}


	//hide bar
	private void hideWindow() {
		targetYPos = Screen.height + 111;
	}




	void Update () {
		// Within 1 unit counts as arrived, so the bar stops instead of stepping past its target
		// every frame.
		if (Mathf.Abs (this.transform.position.y - targetYPos) < 1f) {
			return;
		}
		
		if (this.transform.position.y < targetYPos) {
			// Moves at 100 units per second; the 211 unit trip between shown and hidden takes
			// about 2 seconds.
			this.transform.Translate (Vector3.up * Time.deltaTime * 100);
		}
		if (this.transform.position.y > targetYPos) {
			this.transform.Translate (Vector3.down * Time.deltaTime * 100);
		}
	}
}
