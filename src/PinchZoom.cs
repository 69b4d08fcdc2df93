using UnityEngine;

public class PinchZoom : MonoBehaviour {

  public float perspectiveZoomSpeed = 0.005f;        // The rate of change of the field of view in perspective mode.
  public float orthoZoomSpeed = 0.005f;        // The rate of change of the orthographic size in orthographic mode.

  void Update()
  {
    // If there are two touches on the device...
    if (Input.touchCount == 2)
    {
      GameManager.twoFingers = true;
      // Store both touches.
      Touch touchZero = Input.GetTouch(0);
      Touch touchOne = Input.GetTouch(1);

      // Find the position in the previous frame of each touch.
      Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
      Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

      // Find the magnitude of the vector (the distance) between the touches in each frame.
      float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
      float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

      // Find the difference in the distances between each frame.
      float deltaMagnitudeDiff = (prevTouchDeltaMag - touchDeltaMag) * 2;

      // ... change the orthographic size based on the change in distance between the touches.
      if (GetComponent < Camera > ().orthographic) {
        GetComponent < Camera > ().orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;

        // Make sure the orthographic size never drops below zero.
        GetComponent < Camera > ().orthographicSize = Mathf.Max(GetComponent < Camera > ().orthographicSize, 0.1f);
        GetComponent < Camera > ().orthographicSize = Mathf.Min(2, GetComponent < Camera > ().orthographicSize);

      } else {
        GetComponent < Camera > ().fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;

        // Make sure the field of view stays between 0 and 180.
        if (GetComponent < Camera > ().fieldOfView > 65) {
          GetComponent < Camera > ().fieldOfView = 65;
        }
        if (GetComponent < Camera > ().fieldOfView < 15) {
          GetComponent < Camera > ().fieldOfView = 15;
        }
        GetComponent < Camera > ().fieldOfView = Mathf.Clamp(GetComponent < Camera > ().fieldOfView, 0.1f, 179.9f);
      }
    } else if (Input.touchCount == 0) {
      GameManager.twoFingers = false;
    }
  }
}
