/*
 * Like the single-propeller spinner, but it reads the Aircraft from this same GameObject and turns
 * the propeller about Y.
 */
using UnityEngine;

public class SpinPropeller_C172F : MonoBehaviour{
    public GameObject propeller;
    public float speed;
    private Aircraft aircraft;

    // Use this for initialization
    void Start () {
        speed = 0f;
        // UpdateTest needs an Aircraft component on this object.
        aircraft = transform.gameObject.GetComponent<Aircraft>();
        InvokeRepeating("UpdateTest", 0.03f, 0.03f);
    }

    void UpdateTest()
    {
        speed = Mathf.Lerp(speed, aircraft.targetPropSpeed, 0.1f * 0.03f);
        propeller.transform.Rotate(0, speed * 0.03f, 0);
    }
}
