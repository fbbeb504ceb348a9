/*
 * Drives a wheeled rigidbody from the raw Vertical and Horizontal input axes, using two child
 * WheelColliders found by the names wheel1 and wheel2 in Awake. Awake also lowers the center of
 * mass to keep the body upright.
 */
using UnityEngine;

public class BuoyAnimSet : MonoBehaviour
{
    Rigidbody rBody;
    SceneControl sControl;
    GameObject splash;
    WheelCollider wheel1;
    WheelCollider wheel2;
    bool buoyReady = true;

    void Awake()
    {
        rBody = gameObject.GetComponent<Rigidbody>();
        rBody.centerOfMass = new Vector3(0, -1f, 0);
        wheel1 = transform.Find("wheel1").GetComponent<WheelCollider>();
        wheel2 = transform.Find("wheel2").GetComponent<WheelCollider>();
    }

    void Start()
    {

    }

    void OnCollisionEnter(Collision collision)
    {

    }

    void FixedUpdate()
    {
        // A steer of 25 degrees and a torque of 200, both scaled by input.
        float wheelRotationAngle = 25;
        float motorPower = 200;

        float speedBoat = 30;
        float speed = 0;
        float forceBrake = 500;

        // This is the same rpm-to-km/h conversion as in BoatSet. At radius 0.25 and 100 rpm it
        // gives 9.
        speed = ((2 * Mathf.PI * wheel1.radius * wheel1.rpm * 60) / 1000);
        speed = Mathf.Round(speed);

        // With no vertical input, both wheels brake with torque 500.
        if (Input.GetAxis("Vertical") == 0)
        {
            wheel1.brakeTorque = forceBrake;
            wheel2.brakeTorque = forceBrake;
        }
        else
        {
            wheel1.brakeTorque = 0;
            wheel2.brakeTorque = 0;
        }

        // The torque is cut only when speed reaches 30 going forward. Unlike in BoatSet, there is
        // no lower bound.
        if (speed < speedBoat)
        {
            wheel1.motorTorque = motorPower * Input.GetAxis("Vertical");
            wheel2.motorTorque = motorPower * Input.GetAxis("Vertical");
        }
        else
        {
            wheel1.motorTorque = 0;
            wheel2.motorTorque = 0;
        }

        wheel1.steerAngle = wheelRotationAngle * -Input.GetAxis("Horizontal");
        wheel2.steerAngle = wheelRotationAngle * -Input.GetAxis("Horizontal");
    }

    void OnEnable()
    {

    }
}
