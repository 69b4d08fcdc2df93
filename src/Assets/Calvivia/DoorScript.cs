using UnityEngine;

// the door at the end of a gate's jet bridge (its PivotArm), swung open or shut like GateHeightScript moves the bridge
public class DoorScript : MonoBehaviour {

	public bool open;

	[System.NonSerialized] public float openAngle = 90f;
	[System.NonSerialized] public float smooth = 0.5f;

	void Start () {
		InvokeRepeating ("UpdateTest", 0.03f, 0.03f);
	}

	public void ChangeDoorState(){
		open = !open;
	}

	void UpdateTest () {
		Quaternion doorRotation = Quaternion.Euler (0, open ? openAngle : 0, 0);
		// Each 0.03 s tick closes 1.5% (0.5 * 0.03) of the remaining angle, so the door eases
		// toward its target instead of snapping.
		transform.localRotation = Quaternion.Slerp (transform.localRotation, doorRotation, smooth * 0.03f);
	}
}
