using UnityEngine;

public class JeepMotion : MonoBehaviour {

	public Aircraft aircraft;
	public float targetJeepWheelSpeed   ; 	// so it can be accessed by SpinWheels
	public bool  pushback  ;			// so it can be accessed by SpinWheels
	public string state = "parked";   // "parked", "connected", "departing"



	// Use this for initialization
	void Start () {




	}

			

	// Update is called once per frame
	void Update () {

				pushback = aircraft.pushback;   // for accessing by SpinWheels script

				// For these propeller and float types the jeep never follows or drives off,
				// because Update returns before the state checks.
				if(aircraft.aircraftType == AircraftType.DH8 || aircraft.aircraftType == AircraftType.DH8C || aircraft.aircraftType == AircraftType.C172F || aircraft.aircraftType == AircraftType.CL215F
				   || aircraft.aircraftType == AircraftType.DHC2F  || aircraft.aircraftType == AircraftType.DHC3F  || aircraft.aircraftType == AircraftType.DHC6F)    return;


				// jeep connected to aircraft. Move alongside it
				if(state == "connected"){


						float height = aircraft.main.fieldElevation - 0.7f;

						// calculate horizontal position of aircraft's main gear
						float xPos = Mathf.Cos( (-90 +  aircraft.heading) *Mathf.Deg2Rad ) * (aircraft.noseWheelOffset.z + 8 ) ;
						float zPos = -Mathf.Sin( (-90 +  aircraft.heading) *Mathf.Deg2Rad ) * (aircraft.noseWheelOffset.z + 8 ) ;
						
						// The jeep sits noseWheelOffset.z + 8 from the aircraft origin along its
						// heading: heading 0 gives (0, 0, d) and heading 90 gives (d, 0, 0).
						gameObject.transform.position = aircraft.transform.position + new Vector3(xPos, 0.0f, zPos ) ;
						gameObject.transform.position = new Vector3(gameObject.transform.position.x, height, gameObject.transform.position.z);  // stop sinking after aircraft stops
						gameObject.transform.rotation = aircraft.transform.rotation;
				} 


				// jeep leaving with aircraft
				if(state == "departing"){
						transform.Translate(Vector3.forward * Time.deltaTime *  14.0f);  
				}



	}


	public void connectVehicle(){
						state = "connected";
						targetJeepWheelSpeed = -300;
	}

	public void sendVehicleAway(){
		print ("sendVehicleAway()");
		state = "departing";
		// At 14 per second for 21 s the jeep drives about 294 before hideVehicle parks it again.
		Invoke("hideVehicle", 21.0f);
		targetJeepWheelSpeed = 300;
	}


	public void hideVehicle(){
		state = "parked";
		targetJeepWheelSpeed = 0;

	}


}
