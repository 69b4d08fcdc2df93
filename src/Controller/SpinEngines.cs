/*
 * Spins this object 18 degrees about Z every 0.03 seconds, 600 degrees per second.
 */
using UnityEngine;

public class SpinEngines : MonoBehaviour{

	// Use this for initialization
	void Start () {
        InvokeRepeating("UpdateTest", 0.03f, 0.03f);
    }

    void UpdateTest()
    {
        transform.Rotate(0, 0, 600 * 0.03f);
    }
}
