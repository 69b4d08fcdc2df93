/*
 * Eases this object's position and rotation every frame toward targets that other code sets.
 */
using UnityEngine;

public class SmoothPosition : MonoBehaviour {

	[System.NonSerialized] public Vector3 targetPosition  = new Vector3 (5460f, 5, 4520f);
	[System.NonSerialized] public Quaternion targetRotation = Quaternion.Euler (0, 325, 0);
	[System.NonSerialized] public float smoothFactor = 2f;
	void Update() {
		// Each frame covers deltaTime×2 of the remaining gap, so motion slows near the target.
		transform.position = Vector3.Lerp(transform.position, targetPosition, Time.deltaTime*smoothFactor);
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime*smoothFactor);
	}
}
