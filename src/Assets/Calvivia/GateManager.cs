/*
 * Hands out nine gates, split between two aprons, to arriving aircraft and takes them back.
 * initialize must run before either other method, because it creates the gate objects and empties
 * the waiting queues. assignAvailableGate picks a random free gate on the aircraft's apron and
 * adds gate waypoints to its path, or halts and queues the aircraft when none is free.
 * makeGateAvailable frees an aircraft's gate and then hands a gate to the oldest queued aircraft
 * on that apron. All state is static, so every caller shares one set of gates and queues.
 */
using UnityEngine;
using System.Collections.Generic;

public class GateManager: MonoBehaviour{
	public static Gate gate1;
	public static Gate gate2;
	public static Gate gate3;
	public static Gate gate4;
	public static Gate gate5;
	public static Gate gate6;
	public static Gate gate7;
	public static Gate gate8;
	public static Gate gate9;
	/// <summary>
	/// Scratch lists rebuilt from the free gates on each assignment and cleared right after the
	/// pick, so they are empty between calls.
	/// </summary>
	static public List<Gate> availableGateListApron1 = new List<Gate> ();
	static public List<Gate> availableGateListApron2 = new List<Gate> ();

	/// <summary>
	/// First-in, first-out queues of aircraft held still because every gate on their apron was
	/// taken; index 0 is served first.
	/// </summary>
	static public List<GameObject> waitingAircraftApron1 = new List<GameObject> ();
	static public List<GameObject> waitingAircraftApron2 = new List<GameObject> ();


	/// <summary>
	/// Replaces all nine Gate objects, discarding the earlier ones along with their state, and
	/// empties both waiting queues.
	/// </summary>
	static public void initialize(){
        gate1 = new Gate (false, 1);
        gate2 = new Gate (false, 2);
        gate3 = new Gate (false, 3);
        gate4 = new Gate (false, 4);
        gate5 = new Gate (false, 5);
        gate6 = new Gate (false, 6);
        gate7 = new Gate (false, 7);
        gate8 = new Gate (false, 8);
        gate9 = new Gate (false, 9);
        waitingAircraftApron1.Clear ();
        waitingAircraftApron2.Clear ();
	}

    /// <summary>
    /// Expects the object to carry an Aircraft component with apron set: 1 uses gates 1–5, and any
    /// other value uses gates 6–9.
    /// </summary>
    static public void assignAvailableGate(GameObject ac){
        Debug.Log ("Line34 assignAvailableGate()");

        Aircraft a = ac.GetComponent<Aircraft>();

        // apron 1
        if(a.apron == 1){
            Debug.Log ("Line37 apron 1");
            // No free gate: the aircraft is halted (speed and assigned speed 0), queued, and given
            // gate 0, which makeGateAvailable ignores.
            if( gate1.taken && gate2.taken && gate3.taken && gate4.taken && gate5.taken ){
                Debug.Log ("Line39 all gates taken " + a.aircraftPath.path);
                a.speed = 0;
                a.speedAssigned = 0;
                waitingAircraftApron1.Add(ac);
                a.gate = 0;
            }
            else{
                if(!gate1.taken){
                    availableGateListApron1.Add(gate1);
                }
                if(!gate2.taken){
                    availableGateListApron1.Add(gate2);
                }
                if(!gate3.taken){
                    availableGateListApron1.Add(gate3);
                }
                if(!gate4.taken){
                    availableGateListApron1.Add(gate4);
                }
                if(!gate5.taken){
                    availableGateListApron1.Add(gate5);
                }

                int numAvailableGates = availableGateListApron1.Count;
                // Random.Range with ints excludes the upper bound, so with 3 free gates arrayPos
                // is 0, 1 or 2; the else branch guarantees the list is not empty.
                int arrayPos = Random.Range(0, numAvailableGates);
                int randomGate = availableGateListApron1[arrayPos].gateNumber;
                Debug.Log ("Line53 numAvailableGates "+ numAvailableGates + " random " + randomGate ) ;
                availableGateListApron1[arrayPos].taken = true;
                // Clearing here keeps the scratch list from carrying gates into the next call.
                availableGateListApron1.Clear ();

                a.gate = randomGate;
                Debug.Log ("Line57 plane " + a.arrayPos + " is given gate " + randomGate);

                a.aircraftPath.addGateWaypoints();
            }
        }

        // apron 2
        else{
            Debug.Log ("Line61 apron 2");
            if( gate6.taken && gate7.taken && gate8.taken && gate9.taken  ){
                Debug.Log ("Line63 all gates taken ");
                a.speed = 0;
                a.speedAssigned = 0;
                waitingAircraftApron2.Add(ac);
                a.gate = 0;
            }
            else{
                if(!gate6.taken){
                    availableGateListApron2.Add(gate6);
                }
                if(!gate7.taken){
                    availableGateListApron2.Add(gate7);
                }
                if(!gate8.taken){
                    availableGateListApron2.Add(gate8);
                }
                if(!gate9.taken){
                    availableGateListApron2.Add(gate9);
                }
                int numAvailableGates = availableGateListApron2.Count;
                int arrayPos = Random.Range(0, numAvailableGates);
                int randomGate = availableGateListApron2[arrayPos].gateNumber;
                Debug.Log ("Line76 numAvailableGates "+ numAvailableGates + " random " + randomGate ) ;
                availableGateListApron2[arrayPos].taken = true;
                availableGateListApron2.Clear ();

                a.gate = randomGate;
                Debug.Log ("Line80 plane is given gate " + randomGate);

				a.aircraftPath.addGateWaypoints();

            }
        }

		Debug.Log ("Line85 Gates:  1-" + gate1.taken + "   2-" + gate2.taken  + "    3-" + gate3.taken  + "    4-" + gate4.taken + "    5-" + gate5.taken 
		           + "    6-"        + gate6.taken  +  "    7-" + gate7.taken ) ;
	}

    /// <summary>
    /// Frees whatever gate the aircraft holds; gate 0 or any number outside 1–9 matches no case and
    /// frees nothing.
    /// </summary>
    static public void makeGateAvailable(GameObject ac){
        Aircraft a;
        a = ac.GetComponent<Aircraft>();
        Debug.Log ("Line91 makeGateAvailable() : gate " + a.gate);

        switch(a.gate){
        case 1:
            gate1.taken = false;
            break;
        case 2:
            gate2.taken = false;
            break;
        case 3:
            gate3.taken = false;
            break;
        case 4:
            gate4.taken = false;
            break;
        case 5:
            gate5.taken = false;
            break;

        case 6:
            gate6.taken = false;
            break;
        case 7:
            gate7.taken = false;
            break;
        case 8:
            gate8.taken = false;
            break;
        case 9:
            gate9.taken = false;
            break;


        }

		Debug.Log ("Line120 Gates:   1-" + gate1.taken + "   2-" + gate2.taken  + "   3-" + gate3.taken  + "   4-" + gate4.taken + "   5-" + gate5.taken 
		           + "   6-" + gate6.taken  +  "   7-" + gate7.taken ) ;


        // if there is a waiting plane in apron 1, deal with it
        if( a.apron == 1 && waitingAircraftApron1.Count > 0){
            Debug.Log ("waitingAircraftApron1 " + waitingAircraftApron1[0]) ;
            a = waitingAircraftApron1[0].GetComponent<Aircraft>();
            GateManager.assignAvailableGate (waitingAircraftApron1[0]);
            waitingAircraftApron1.RemoveAt (0);
            // Restores the taxi speed that queuing set to zero.
            a.speedAssigned = a.taxiSpeed;
            Debug.Log ("Line127 waiting aircraft apron 1 dealt with, given gate " + a.gate);
        }

        // if there is a waiting plane in apron 2, deal with it
        if( a.apron == 2 && waitingAircraftApron2.Count > 0){
            a = waitingAircraftApron2[0].GetComponent<Aircraft>();
            GateManager.assignAvailableGate (waitingAircraftApron2[0]);
            waitingAircraftApron2.RemoveAt (0);
            a.speedAssigned = a.taxiSpeed;
            Debug.Log ("Line135 waiting aircraft apron 2 dealt with, given gate " + a.gate);
        }

    }


}
