using UnityEngine;




//this lets us animate the shadow for the plane.
public class ShadowController : MonoBehaviour {

	GameObject shadow;
	
	void Start () {
		shadow = transform.Find ("shadow").gameObject; //find the shadow gameobject
	}
	
	// Update is called once per frame, for smooth shadow movement that matches the plane's movement, with rotation matching part of the airplane model.
	void Update () {
		shadow.transform.position = new Vector3 (transform.position.x, 0, transform.position.z); 
		shadow.transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, 180, transform.localEulerAngles.z);
	}
}
