/*
 * Sways the object by random walk: yaw drifts between min and max from setParams, and tilt wanders
 * from 0 to 5 degrees.
 */
using UnityEngine;

public class Wind : MonoBehaviour {

	float directionChange;
	float max;
	float min;
	float direction = 113;
	float bend;

	void Start () {
	
	}

	public void setParams(float mx, float dir, float mn){
		this.max = mx;
		this.direction = dir;
		this.min = mn;
	}
	void Update(){
		directionChange += Random.value * 0.2f - 0.1f;
		direction += directionChange;
		bend += Random.value * 0.2f - 0.1f;

		if(directionChange < -0.4f){
			directionChange = -0.4f;
		}
		if(directionChange > 0.4f){
			directionChange = 0.4f;
		}

		// At a limit the yaw is clamped and its drift reversed to 0.1 inward.
		if(direction < min){
			directionChange = 0.1f;
			direction = min;
		}
		if(direction > max){
			direction = max;
			directionChange = -0.1f;
		}

		if(bend < 0){
			bend = 0;
		}
		if(bend > 5){
			bend = 5;
		}
		transform.localEulerAngles = new Vector3(bend, direction, transform.localEulerAngles.z);
	}
}
