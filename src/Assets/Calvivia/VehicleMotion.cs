/*
 * Drives a service vehicle straight ahead for a fixed time after each turn-around, spinning its
 * wheels. moveOut and moveBack both rotate it 180 degrees and start motion, and stopVehicle,
 * invoked travelTime seconds later, ends it.
 */
using UnityEngine;

public class VehicleMotion : MonoBehaviour {




	public string vehicleType = "cargoTruck";

	private float vehicleSpeed = 14.0f;
	private float wheelSpeed = 300.0f;
	private float travelTime = 10.0f;




	private GameObject wheel1;
	private GameObject wheel2;
	private GameObject wheel3;
	private GameObject wheel4;

	private  bool moving;


	// Use this for initialization
	void Start () {

		InvokeRepeating ("UpdateTest", 0.03f, 0.03f);

		// find the wheels of the transform
		wheel1 = transform.Find("wheel1").gameObject; 
		wheel2 = transform.Find("wheel2").gameObject; 
		// Only a tanker looks up wheel3 and wheel4; for other types they stay null, which the tick
		// checks for.
		if(vehicleType == "tanker")  wheel3 = transform.Find("wheel3").gameObject; 
		if(vehicleType == "tanker")  wheel4 = transform.Find("wheel4").gameObject; 



		if(vehicleType == "cargoTruck"){
						travelTime = 10.0f;
		}

		if(vehicleType == "tanker"){
						travelTime = 7.0f;
		}


	}

	public void moveOut(){
		transform.Rotate(new Vector3(0,180,0)) ;
		moving = true;
		Invoke("stopVehicle", travelTime);
	}

	public void moveBack(){
		transform.Rotate(new Vector3(0,180,0)) ;
		moving = true;
		Invoke("stopVehicle", travelTime);
	}

	public void stopVehicle(){
		moving = false;
	}

	void UpdateTest () {


		// Moves 0.42 units per 0.03-second tick, about 14 units a second, so a cargo truck covers
		// roughly 140 units in 10 seconds and a tanker roughly 98 in 7.
		if(moving){
			
			// move vehicle in the direction it is facing
			transform.Translate(Vector3.forward * 0.03f *  vehicleSpeed);  
			
			// spin the wheels according to the direction the vehicle is facing
			wheel1.transform.Rotate(wheelSpeed *0.03f ,0  , 0); 
			wheel2.transform.Rotate(wheelSpeed *0.03f ,0  , 0); 
			if(wheel3 != null)	wheel3.transform.Rotate(wheelSpeed *0.03f ,0  , 0); 
			if(wheel4 != null)	wheel4.transform.Rotate(wheelSpeed *0.03f ,0  , 0); 
		}

	}
}
