// handles camera panning using mouse or keyboards
using UnityEngine;
using UnityEngine.UI;

public class CameraScript : MonoBehaviour
{
		// Members
		private float mouseSensitivity = 0.15f;
		/// <summary>
		/// Holds the mouse position from the previous frame of a left-button drag; each frame's
		/// rotation comes from the difference to it.
		/// </summary>
		private Vector3 lastPosition;

		private Camera cam;
		private Main main;
		/// <summary>
		/// Sign applied to drag rotation: +1 for the normal swipe direction and -1 otherwise,
		/// cached from GameManager.swipeDirection.
		/// </summary>
		private float rotationValue;
		/// <summary>
		/// Set while a shift key is held; panWithKeyboard does nothing while it is true.
		/// </summary>
		public bool shiftKeyIsDown = false;
		private Slider cameraSlider;

		// check controller sensitivity preferences
		private void Start ()
		{
				// Objects named cameraSlider and main must exist when Start runs, since
				// GetComponent is called directly on the Find results.
				cameraSlider = GameObject.Find ("cameraSlider").GetComponent<Slider> ();
				cam = transform.GetComponent<Camera> ();
				main = GameObject.Find ("main").GetComponent<Main> ();
				if (GameManager.swipeDirection == SwipeDirection.normal) {
						rotationValue = 1;
				} else {
						rotationValue = -1;
				}
		}

		/// <summary>
		/// Call this after GameManager.swipeDirection changes, because rotationValue is read from
		/// it only here and in Start.
		/// </summary>
		public void resetSwipeDirection() {
				if (GameManager.swipeDirection == SwipeDirection.normal) {
						rotationValue = 1;
				} else {
						rotationValue = -1;
				}
		}


		// check user input
		private void Update ()
		{

				// make sensitivity lessen if zoomed in
				mouseSensitivity = (0.15f / (40f / Camera.main.fieldOfView));

				// Each of these guards returns before any input is read, so zoom, the slider
				// update, shift tracking and keyboard panning are all skipped as well as dragging.
				if (GameManager.twoFingers)
						return;

				// camera doesnt work if there are gestures on the screen
				if (Input.touchCount >= 2) {
						return;
				}
				// camera doesnt work if it is disabled
				if (cam.enabled == false) {
						return;
				}
				// camera doesnt work if the settings window is active
				if (main.settingsWindowActive) {
						return;
				}
				// camera doesnt work if the camera drawer is active
				if (main.cameraDrawerActive) {
						return;
				}

				if (Input.GetMouseButtonDown (0)) {

						// Recording the press point makes the first drag frame's delta start at
						// zero instead of jumping from an old position.
						lastPosition = Input.mousePosition;
				}

				if (Input.GetMouseButton (0)) {
						// Mouse wont move when clicked and the parent's Z euler is tilted away from level

						if (transform.parent.transform.localEulerAngles.z > 2) {
								// Together with the next check, dragging stops whenever the
								// parent's local Z angle is above 2 and below 358 degrees, except
								// exactly 180. A parent at 5 degrees returns; one at 359
								// continues. Returning also skips the rest of Update.
								if (transform.parent.transform.localEulerAngles.z < 180) {
										return;
								}
						}

						if (transform.parent.transform.localEulerAngles.z < 358) {
								if (transform.parent.transform.localEulerAngles.z > 180) {
										return;
								}
						}

						Vector3 delta = Input.mousePosition - lastPosition;
						// Yaw turns around the world vertical and pitch around the camera's own X
						// axis. mouseSensitivity is 0.15 at a 40-degree field of view and 0.075 at
						// 20, so a 100-pixel drag turns 15 or 7.5 degrees.
						transform.Rotate (0f, -(rotationValue * (delta.x * mouseSensitivity)), 0f, Space.World);
						transform.Rotate ((rotationValue * (delta.y * mouseSensitivity)), 0f, 0f, Space.Self);
						// Euler angles read back as 0 to 360. So x between 21 and 180 means
						// pitched down past 21 degrees and is clamped to 21, and 180 to 350 means
						// pitched up past 10 degrees and is clamped to 350, keeping pitch within
						// -10 to 21.
						if (transform.eulerAngles.x > 21 && transform.eulerAngles.x < 180) {
								transform.localEulerAngles = new Vector3 (21F, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
						if (transform.eulerAngles.x < 350 && transform.eulerAngles.x > 180) {
								transform.localEulerAngles = new Vector3 (350F, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
						lastPosition = Input.mousePosition;
						// stop camera rotation along Z axis
						transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, 0f);
						// Roll is cleared in both local and world angles, leaving no Z rotation in
						// either frame.
						transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, 0f);

				}
		
				// Negative axis values raise the field of view, so a scroll of -0.1 adds 2 degrees
				// and zooms out. Positive values lower it the same way.
				if (Input.GetAxis ("Mouse ScrollWheel") < 0) {
						Camera.main.fieldOfView -= Input.GetAxis ("Mouse ScrollWheel") * 20.0f;
				}
				if (Input.GetAxis ("Mouse ScrollWheel") > 0) {
						Camera.main.fieldOfView -= Input.GetAxis ("Mouse ScrollWheel") * 20.0f;
				}

				// After scrolling, the field of view is held between 15 and 65 degrees.
				if (Camera.main.fieldOfView > 65) {
						Camera.main.fieldOfView = 65.0f;
				} else if (Camera.main.fieldOfView < 15) {
						Camera.main.fieldOfView = 15.0f;
				}

				if (cameraSlider != null) {
						// The slider is overwritten with the clamped field of view on each frame
						// that Update reaches this point.
						cameraSlider.value = Camera.main.fieldOfView;
				}

				if (Input.GetKeyDown (KeyCode.LeftShift)) {
						shiftKeyIsDown = true;
				} else if (Input.GetKeyUp (KeyCode.LeftShift)) {
						shiftKeyIsDown = false;
				}

				if (Input.GetKeyDown (KeyCode.RightShift)) {
						shiftKeyIsDown = true;
				} else if (Input.GetKeyUp (KeyCode.RightShift)) {
						shiftKeyIsDown = false;
				}

				panWithKeyboard ();
		}


		/// <summary>
		/// W/up and S/down pitch by 1 degree per frame, and A/left and D/right yaw by 2 degrees per
		/// frame, so speed depends on frame rate. The same level check and pitch clamps as mouse
		/// dragging apply.
		/// </summary>
		public void panWithKeyboard ()
		{

				if (shiftKeyIsDown) {
						return;
				} 
		
				// stop camera looking through the ground
				if (transform.parent.transform.localEulerAngles.z > 2) {
						if (transform.parent.transform.localEulerAngles.z < 180) {
								return;
						}
				}
				
				if (transform.parent.transform.localEulerAngles.z < 358) {
						if (transform.parent.transform.localEulerAngles.z > 180) {
								return;
						}
				}

				if (Input.GetKey ("w") || Input.GetKey ("up")) {

						// Negative X rotation pitches upward, toward the 350 limit.
						transform.Rotate (-1F, 0f, 0f, Space.Self);	
			
						if (transform.eulerAngles.x > 21 && transform.eulerAngles.x < 180) {
								transform.localEulerAngles = new Vector3 (21F, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
						if (transform.eulerAngles.x < 350 && transform.eulerAngles.x > 180) {
								transform.localEulerAngles = new Vector3 (350F, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
				}

				if (Input.GetKey ("s") || Input.GetKey ("down")) {

						transform.Rotate (1F, 0f, 0f, Space.Self);
			
						if (transform.eulerAngles.x > 21 && transform.eulerAngles.x < 180) {
								transform.localEulerAngles = new Vector3 (21F, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
						if (transform.eulerAngles.x < 350 && transform.eulerAngles.x > 180) {
								transform.localEulerAngles = new Vector3 (350F, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
				}

				if (Input.GetKey ("a") || Input.GetKey ("left")) {

						transform.Rotate (0F, -2F, 0f, Space.World);
			
						if (transform.eulerAngles.x > 21 && transform.eulerAngles.x < 180) {
								transform.localEulerAngles = new Vector3 (21F, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
						if (transform.eulerAngles.x < 350 && transform.eulerAngles.x > 180) {
								transform.localEulerAngles = new Vector3 (350F, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
				}

				if (Input.GetKey ("d") || Input.GetKey ("right")) {
						transform.Rotate (0F, 2F, 0f, Space.World);
			
						if (transform.eulerAngles.x > 21 && transform.eulerAngles.x < 180) {
								transform.localEulerAngles = new Vector3 (21F, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
						if (transform.eulerAngles.x < 350 && transform.eulerAngles.x > 180) {
								transform.localEulerAngles = new Vector3 (350F, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
				}

				// stop camera rotation along Z axis
				transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, 0f);
				transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, 0f);

		}
}
