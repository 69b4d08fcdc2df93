/*
 * Same eased twin-propeller spin about Z, but both propellers and the Aircraft are assigned in the
 * Inspector instead of being looked up.
 */
using UnityEngine;

public class SpinPropellers_DHC6 : MonoBehaviour{
    public GameObject leftPropeller;
    public GameObject rightPropeller;
    public float speed;
    public Aircraft aircraft;

    // Use this for initialization
    void Start () {
        speed = 0f;
        InvokeRepeating("UpdateTest", 0.03f, 0.03f);
    }

    void UpdateTest()
    {
        // Speed starts at 0, so the propellers spool up gradually.
        speed = Mathf.Lerp(speed, aircraft.targetPropSpeed, 0.1f * 0.03f);
        leftPropeller.transform.Rotate(0, 0, speed * 0.03f);
        rightPropeller.transform.Rotate(0, 0, speed * 0.03f);
    }
}
