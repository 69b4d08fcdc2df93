using UnityEngine;
using UnityEngine.UI;

public class MiniMap : MonoBehaviour {


	public Vector2 positionOnScreen = new Vector2(0, 0);
	public Vector2 size = new Vector2(200, 150);

	private Camera miniMapCamera;

	public GameObject miniCam;
	public GameObject towerCam;
	public GameObject thresholdCam;
	private Rect miniMapRectangle;
	public bool transparent;


	// Use this for initialization
	void Start () {

		towerCam = GameObject.Find ("TowerCam");
		thresholdCam = GameObject.Find ("ThresholdCam");


		miniMapRectangle = new Rect (Screen.width - size.x - 5, size.y - size.y + 35, size.x, size.y);
		miniCam = new GameObject ("MiniMapCamera", typeof(Camera) ); //this is where the camera gets instantiated
		miniMapCamera = miniCam.GetComponent<Camera> ();

		miniMapCamera.depth = 500;

		SetupMinimapCamera ();


	}





	void SetupMinimapCamera() {

		miniMapCamera.transform.parent = transform;


		miniMapCamera.transform.position = new Vector3 (3740, 1999, 4900); //the 2nd number is how high you want the camera to be off the ground
		miniMapCamera.transform.Rotate (Vector3.right, 90);

		miniMapCamera.orthographic = true;
		miniMapCamera.orthographicSize = 8000;		//the higher the number, the bigger the map will be (zoomed out)
		miniMapCamera.clearFlags = CameraClearFlags.SolidColor;
		miniMapCamera.backgroundColor = Color.Lerp (Color.black, Color.white, 0.15f);
		miniMapCamera.farClipPlane = 2000;

		int mask = 0;
		mask |= 1 << LayerMask.NameToLayer ("Radar");
		miniMapCamera.cullingMask = mask;


		miniMapCamera.rect = new Rect (miniMapRectangle.x / Screen.width, miniMapRectangle.y / Screen.height, miniMapRectangle.width / Screen.width, miniMapRectangle.height / Screen.height);
	}


	// Update is called once per frame
	void Update () { 

		Quaternion rot;
		rot = new Quaternion ();
		float rotationAmount = -towerCam.transform.localEulerAngles.y + 93;		//the 93 extra was a bit of trial & error to get the North to sync up with the minimap.

		rot.eulerAngles = new Vector3 (miniMapCamera.transform.localEulerAngles.x, miniMapCamera.transform.localEulerAngles.x, rotationAmount); 		//this sets the rotation variable to be equal to a value in degrees
		miniMapCamera.transform.rotation = rot; 			//this rotates miniMapCameraToEuler by rot


	}
}
