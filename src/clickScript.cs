/*
 * Turns a short tap into selecting the nearest visible aircraft and opening its panel through
 * main, or closing it. Taps during two-finger gestures, open windows or drags are ignored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class clickScript : MonoBehaviour {
	Main main; AirportScript activeAirport;
	public GameObject activePlane;
	Vector3 mouseDownPoint;
	Vector3 mouseUpPoint;
	Vector3 screenPosActivePlane;
	void Start () {
		main = GameObject.Find ("main").GetComponent<Main> ();

	

	}

	void Update () {
		if (GameManager.twoFingers) {
			return;
		}
		if (main.settingsWindowActive || main.cameraDrawerActive) {
			return;
		}

		if (Input.GetMouseButtonDown (0)) {
			
			// Presses in the bottom 40 pixels are not recorded, so the next release is compared
			// with the previous press point.
			if (Input.mousePosition.y < 40) {
				return;
			}
			mouseDownPoint.x = Input.mousePosition.x;
			mouseDownPoint.y = Input.mousePosition.y;

		} //-------------------------

		if (Input.GetMouseButtonUp (0)) {

			if (Input.mousePosition.x < 40) {
				if (Input.mousePosition.y < 300) {
					return;
				}
			}
			mouseUpPoint.x = Input.mousePosition.x;
			mouseUpPoint.y = Input.mousePosition.y;
			// More than 25 pixels across or 5 pixels up or down between press and release counts
			// as a drag, not a tap.
			if(Mathf.Abs(mouseDownPoint.x- mouseUpPoint.x)>25 || Mathf.Abs(mouseDownPoint.y- mouseUpPoint.y)>5){
				return;
			}

			// With the panel open, a tap in the left third of the upper half is left alone; any
			// other tap only closes the panel.
			if (main.panelIsOpen) {
				if (Input.mousePosition.x < Screen.width / 3f) {
					if (Input.mousePosition.y > Screen.height / 2) {
						Debug.Log ("ignore the panel"); 
						return;
					}
				}
				main.closeAircraftPanel();
				return;                   
			}


			if (activeAirport == null) {
				activeAirport = main.activeAirport;
			}

			for (int i = 0; i < activeAirport.aircraftList.Count; i++) {
				if (activeAirport.aircraftList [i].activeSelf == false)
					continue;

				Vector3 screenPosPlane = Camera.main.WorldToScreenPoint (activeAirport.aircraftList [i].transform.position); 
				// With no selection, a far-off point lets any visible plane win; <= keeps the
				// previous selection unless another plane is as close or closer.
				if (!activePlane) {
					screenPosActivePlane = new Vector3 (-9999, -9999, -9999);
				} else {
					screenPosActivePlane = Camera.main.WorldToScreenPoint (activePlane.transform.position);
				}
				if (distance (screenPosPlane, mouseUpPoint) <= distance (screenPosActivePlane, mouseUpPoint)) {
					activePlane = activeAirport.aircraftList [i];
					screenPosActivePlane = screenPosPlane; 
				}
			}

			if (!activePlane) {
				return;
			}

			float camPlaneDist = Vector3.Distance (Camera.main.transform.position, activePlane.transform.position);
		
			float bestScreenPlaneDistanceUserWillAccept;
			// The accepted radius grows as the camera nears the plane: 80 pixels beyond 470 units,
			// 80+170/2 = 165 at 300 units, and 80+370 = 450 at 100 units.
			if (camPlaneDist > 470) {
				bestScreenPlaneDistanceUserWillAccept = 80;
			} 
			else if (camPlaneDist > 235) {
				bestScreenPlaneDistanceUserWillAccept =  80 + (470 - camPlaneDist)/2;
			} else {
				bestScreenPlaneDistanceUserWillAccept =  80 + (470 - camPlaneDist)/1;
			}
			if (distance (screenPosActivePlane, mouseUpPoint) < bestScreenPlaneDistanceUserWillAccept) { 
				//open panel
				main.openAircraftPanel (activePlane);
			} else {
				//press empty area, to close panel
				main.closeAircraftPanel();
			}
		}



		if (Input.GetMouseButtonUp (1)) {
			
		}
	}


	/// <summary>
	/// Screen distance from x and y only; depth is ignored.
	/// </summary>
	float distance (Vector3 scrnPos, Vector3 clcPoint)
	{
		float deltax = scrnPos.x - clcPoint.x;
		float deltay = scrnPos.y - clcPoint.y;
		float distance = Mathf.Sqrt (deltax * deltax + deltay * deltay);
		return distance;
	}
}
