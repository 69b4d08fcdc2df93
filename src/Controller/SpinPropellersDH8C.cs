/*
 * Drives both propellers from one eased speed taken from the grandparent's Aircraft, turning them
 * about Y every 0.03 seconds.
 */
using UnityEngine;

public class SpinPropellersDH8C : MonoBehaviour{
    public GameObject leftPropeller;
    public GameObject rightPropeller;
    public float speed;
    private Aircraft aircraft;

    // Use this for initialization
    void Start () {
        speed = 0f;
        aircraft = transform.parent.parent.gameObject.GetComponent<Aircraft>();
        InvokeRepeating("UpdateTest", 0.03f, 0.03f);
    }

    void UpdateTest()
    {
        // A Lerp factor of 0.003 closes 0.3% of the remaining gap each tick.
        speed = Mathf.Lerp(speed, aircraft.targetPropSpeed, 0.1f * 0.03f);
        leftPropeller.transform.Rotate(0, speed * 0.03f, 0);
        rightPropeller.transform.Rotate(0, speed * 0.03f, 0);
    }
}
