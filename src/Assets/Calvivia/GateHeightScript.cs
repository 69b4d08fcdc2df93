/*
 * Every 0.03 seconds eases the object's local x rotation toward neutralAngle while open is true,
 * otherwise toward gateAngle; ChangeDoorState flips open.
 */
using UnityEngine;

public class GateHeightScript : MonoBehaviour {

	public bool open;


	[System.NonSerialized] public float neutralAngle;
	[System.NonSerialized] public float gateAngle;
	[System.NonSerialized] public float smooth = 0.5f;
	// Use this for initialization
	void Start () {
				InvokeRepeating ("UpdateTest", 0.03f, 0.03f);
	}

	public void ChangeDoorState(){
				open = !open;
	}

	void UpdateTest () {
				if (open == true) {
						Quaternion neutralRotation = Quaternion.Euler (neutralAngle, 0, 0);
						// Each tick covers 1.5% (0.5 × 0.03) of the remaining rotation, so the
						// swing moves in ever smaller steps.
						transform.localRotation = Quaternion.Slerp (transform.localRotation, neutralRotation, smooth * 0.03f);
				} else {
						Quaternion gateRotation = Quaternion.Euler (gateAngle, 0, 0);
						transform.localRotation = Quaternion.Slerp (transform.localRotation, gateRotation, smooth * 0.03f);
				}
	}
}
