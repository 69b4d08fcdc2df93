/*
 * Finds the child rotors rotor1 and rotor2 at start and spins both about Z at a speed eased toward
 * the parent Aircraft's targetPropSpeed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpinPropellers_CL21 : MonoBehaviour{
    private GameObject leftPropeller;
    private GameObject rightPropeller;
    public float speed;
    private Aircraft aircraft;

    // Use this for initialization
    void Start () {
        // Both children must exist under these names, since Find returns null otherwise and
        // reading .gameObject then throws.
        leftPropeller = transform.Find("rotor1").gameObject;
        rightPropeller = transform.Find("rotor2").gameObject;
        speed = 0f;
        aircraft = transform.parent.gameObject.GetComponent<Aircraft>();
        InvokeRepeating("UpdateTest", 0.03f, 0.03f);
    }

    void UpdateTest()
    {
        speed = Mathf.Lerp(speed, aircraft.targetPropSpeed, 0.1f * 0.03f);
        leftPropeller.transform.Rotate(0, 0, speed * 0.03f);
        rightPropeller.transform.Rotate(0, 0, speed * 0.03f);
    }
}
