/*
 * Spins the four named child wheels of a jeep every 0.03 seconds while the JeepMotion on the same
 * object reports pushback or is in the departing state, at the speed JeepMotion sets.
 */
using UnityEngine;

public class SpinJeepWheels : MonoBehaviour {



    private GameObject frontLeftWheel;              
    private GameObject frontRightWheel;
    private GameObject rearLeftWheel;
    private GameObject rearRightWheel;
    private JeepMotion jeepMotion;


    // Use this for initialization
    void Start () {

        frontLeftWheel = transform.Find("front_lhs_wheel1").gameObject;
        frontRightWheel = transform.Find("front_rhs__wheel1").gameObject;
        rearLeftWheel =  transform.Find("back_lhs_wheel1").gameObject;
        rearRightWheel =  transform.Find("back_rhs_wheel1").gameObject;

        jeepMotion = transform.gameObject.GetComponent<JeepMotion>();

        InvokeRepeating ("UpdateTest", 0.03f, 0.03f);

    }



    void UpdateTest () {


        if(jeepMotion.pushback  ||  jeepMotion.state == "departing" ){
            // Rotation per tick is speed × 0.03 degrees, so the -300 from connectVehicle gives -9
            // degrees per tick, about -300 degrees a second; the 0 from hideVehicle stops them.
            frontLeftWheel.transform.Rotate(jeepMotion.targetJeepWheelSpeed *0.03f ,0  , 0);   
            frontRightWheel.transform.Rotate(jeepMotion.targetJeepWheelSpeed *0.03f  ,0  , 0); 
            rearLeftWheel.transform.Rotate(jeepMotion.targetJeepWheelSpeed *0.03f ,0  , 0); 
            rearRightWheel.transform.Rotate(jeepMotion.targetJeepWheelSpeed *0.03f  ,0  , 0); 
        }



    }
}
