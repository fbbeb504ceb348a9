/*
 * Builds the player boat at load time from the BoatsDesk catalog entry chosen by saved data. Awake
 * adds the model, a Rigidbody, a convex mesh collider, a looping engine sound, a child camera and
 * four suspension WheelColliders, so it must run before Start, Update and FixedUpdate use them.
 * FixedUpdate turns the Horizontal and Vertical input axes into braking, torque and steering on
 * the first two wheels, and stops when the rod reports a win. A forward raycast pushes the boat
 * back from terrain ahead. Update ties engine pitch to speed.
 */
using UnityEngine;

public class BoatSet : MonoBehaviour
{

    SceneControl sControl;
    BoatsDesk boatsDesk;
    AudioSource aSource;
    float sMagnitude;
    Rigidbody rBody;
    Transform myTransform;
    WheelCollider wheel1;
    WheelCollider wheel2;
    WheelCollider wheel3;
    WheelCollider wheel4;
    bool frontCollision;
    Vector3 oldPos;

    public float boatSpeed = 4f;
    public float angularSpeed = 2f;
    internal Camera boatCamera;

    void Awake()
    {
        sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();
        myTransform = transform;

        // The saved "Boat" index is used to index the three-entry catalog below. If that boat's
        // saved flag plus its ad flag sums to 0, the boat falls back to index 0 and that choice is
        // saved.
        int boatIndex = sControl.gameApi.Data_GetInt("Boat");
        int boatStatus = sControl.gameApi.Data_GetInt("Boat" + boatIndex);
        int boatAdStatus = sControl.gameApi.Ad_GetObj("Boat", boatIndex);

        if(boatStatus + boatAdStatus == 0)
        {
            boatIndex = 0;
            sControl.gameApi.Data_SetInt("Boat", 0);
        }

        boatsDesk = new BoatsDesk();
        string demoModel = boatsDesk.boats[boatIndex].demoModel;
        GameObject boat = Instantiate(Resources.Load(demoModel)) as GameObject;
        // Passing false keeps the model's local transform, so it sits at the boat's origin.
        boat.transform.SetParent(myTransform, false);
        boat.name = boatsDesk.boats[boatIndex].name;

        gameObject.name = "Boat";
        rBody = gameObject.AddComponent<Rigidbody>();

        rBody.mass = boatsDesk.boats[boatIndex].mass;
        boatSpeed = boatsDesk.boats[boatIndex].boatSpeed;
        angularSpeed = boatsDesk.boats[boatIndex].angularSpeed;

        MeshCollider col = gameObject.AddComponent<MeshCollider>();
        col.sharedMesh = boat.GetComponent<MeshFilter>().mesh;
        // The mesh collider is marked convex because Unity does not simulate a non-convex mesh
        // collider on a non-kinematic Rigidbody.
        col.convex = true;

        aSource = gameObject.AddComponent<AudioSource>();
        aSource.loop = true;
        aSource.spatialBlend = 0;
        aSource.volume = 0.45f;


        boatCamera = new GameObject().AddComponent<Camera>();
        // The camera is positioned before it is parented with worldPositionStays false, so this
        // value becomes its local offset from the boat.
        boatCamera.transform.position = (new Vector3(0f, 0.83f, 0.6f));
        boatCamera.transform.SetParent(myTransform, false);
        boatCamera.fieldOfView = 60;
        boatCamera.nearClipPlane = 0.1f;
        boatCamera.farClipPlane = 1000;
        boatCamera.name = "BoatCamera";
        boatCamera.gameObject.AddComponent<AudioListener>();
        boatCamera.gameObject.AddComponent<FlareLayer>();
        boatCamera.gameObject.AddComponent<GUILayer>();
        boatCamera.enabled = true;


        // JointSpring is a struct, so each wheel below receives its own copy of these values.
        JointSpring spring = new JointSpring();
        spring.spring = 4000f;
        spring.damper = 400f;
        spring.targetPosition = 0.5f;

        GameObject wheel1Object = new GameObject();
        // Each catalog wheel position becomes a local offset once the wheel is parented with
        // false.
        wheel1Object.transform.position = boatsDesk.boats[boatIndex].wheel[0];
        wheel1Object.transform.SetParent(myTransform, false);
        wheel1Object.name = "Wheel1";
        wheel1Object.layer = 8;
        wheel1 = wheel1Object.AddComponent<WheelCollider>();
        wheel1.suspensionSpring = spring;
        wheel1.radius = 0.25f;

        GameObject wheel2Object = new GameObject();
        wheel2Object.transform.position = boatsDesk.boats[boatIndex].wheel[1];
        wheel2Object.transform.SetParent(myTransform, false);
        wheel2Object.name = "Wheel2";
        wheel2Object.layer = 8;
        wheel2 = wheel2Object.AddComponent<WheelCollider>();
        wheel2.suspensionSpring = spring;
        wheel2.radius = 0.25f;

        GameObject wheel3Object = new GameObject();
        wheel3Object.transform.position = boatsDesk.boats[boatIndex].wheel[2];
        wheel3Object.transform.SetParent(myTransform, false);
        wheel3Object.name = "Wheel3";
        wheel3Object.layer = 8;
        wheel3 = wheel3Object.AddComponent<WheelCollider>();
        wheel3.suspensionSpring = spring;
        wheel3.radius = 0.25f;

        GameObject wheel4Object = new GameObject();
        wheel4Object.transform.position = boatsDesk.boats[boatIndex].wheel[3];
        wheel4Object.transform.SetParent(myTransform, false);
        wheel4Object.name = "Wheel4";
        wheel4Object.layer = 8;
        wheel4 = wheel4Object.AddComponent<WheelCollider>();
        wheel4.suspensionSpring = spring;
        wheel4.radius = 0.25f;

        // This call must come after aSource is created above, because setBoatSound uses it.
        setBoatSound(boatsDesk.boats[boatIndex].engineSound, boatsDesk.boats[boatIndex].engineMagnitude);
    }

    public void setBoatSound(string sound, float soundMagnitude)
    {
        // sMagnitude is the speed divisor that Update uses for pitch.
        sMagnitude = soundMagnitude;
        aSource.clip = Resources.Load(sound) as AudioClip;
        aSource.Play();
    }

    void OnCollisionEnter(Collision collision)
    {
        // Impact sounds play only on contacts whose relative speed exceeds 3. An IslandFrame
        // contact plays nothing.
        if (collision.transform != transform && collision.contacts.Length != 0)
        {
            switch (collision.gameObject.tag)
            {
                case "Terrain":
                    if (collision.relativeVelocity.magnitude > 3)
                    {
                        sControl.gameApi.Sound_Play("Sound/BoatToWater");
                    }
                break;

                case "Metal":
                    if (collision.relativeVelocity.magnitude > 3)
                    {
                        sControl.gameApi.Sound_Play("Sound/BoatToMetal");
                    }
                break;

                case "Wood":
                    if (collision.relativeVelocity.magnitude > 3)
                    {
                        sControl.gameApi.Sound_Play("Sound/BoatToWood");
                    }
                break;

                case "IslandFrame":
                break;

            }
        }
    }

    void Start()
    {
        // Add Center of Mass
        rBody.centerOfMass = new Vector3(0, -0.5f, 0);
    }

    void Update()
    {
        // The pitch is the speed divided by sMagnitude. For example, Boat 1 with magnitude 4
        // moving at 4 m/s plays at pitch 1, and a stopped boat plays at pitch 0.
        aSource.pitch = rBody.velocity.magnitude / sMagnitude;
    }


    void Respawn()
    {
        // Respawn applies a single backward impulse of 2000 along the boat's forward axis.
        rBody.AddForce(myTransform.forward * -2000, ForceMode.Impulse);
        print("respawn");
    }

    void FixedUpdate()
    {
        // Check win boat
        if (sControl.rodSet.winEnable) return;

        float xAxis = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal");
        float yAxis = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical");
        float wheelRotationAngle = angularSpeed;
        // Motor torque is three times the boat speed, so it is 60 for Boat 1 and 180 for Boat 3.
        float motorPower = boatSpeed * 3;
        float speedBoat = boatSpeed;
        float speed = 0;
        float forceBrake = 1500;

        // The speed is taken from wheel1 rpm. 2πr·rpm gives metres per minute, and ×60/1000 gives
        // km/h. For example, r 0.25 at 100 rpm gives about 157 m/min, which is 9.42 and rounds to
        // 9.
        speed = ((2 * Mathf.PI * wheel1.radius * wheel1.rpm * 60) / 1000);
        speed = Mathf.Round(speed);

        // Brake On
        if (yAxis == 0)
        {
            // Only wheel1 and wheel2 are braked, driven and steered. Wheels 3 and 4 only carry
            // suspension.
            wheel1.brakeTorque = forceBrake;
            wheel2.brakeTorque = forceBrake;
        }
        else
        {
            wheel1.brakeTorque = 0;
            wheel2.brakeTorque = 0;
        }

        // Add Torque
        if (speed < speedBoat && speed > -speedBoat)
        {
            // Torque is applied only while the rounded speed is strictly between -boatSpeed and
            // boatSpeed. This caps speed in both directions, for example at 20 for Boat 1.
            wheel1.motorTorque = motorPower * yAxis;
            wheel2.motorTorque = motorPower * yAxis;
        }
        else
        {
            wheel1.motorTorque = 0;
            wheel2.motorTorque = 0;
        }

        // The input is negated before scaling by angularSpeed, so full input steers up to 10
        // degrees for Boat 1.
        wheel1.steerAngle = wheelRotationAngle * -xAxis;
        wheel2.steerAngle = wheelRotationAngle * -xAxis;

        RaycastHit hit;
        Vector3 directionForward = myTransform.position;
        // The probe starts at the boat's pivot and its length is boatSpeed/4, which is 5, 10 or 15
        // units for the three boats.
        float distFront = speedBoat / 4;

        if (Physics.Raycast(directionForward, myTransform.forward, out hit, distFront))
        {
            Debug.DrawLine(directionForward, hit.point, Color.red);

            if (hit.transform.gameObject.tag == "Terrain" || hit.transform.gameObject.tag == "IslandFrame")
            {
                frontCollision = true;

                // While terrain is ahead and the boat is under its speed cap, a -200 impulse is
                // added on every physics step.
                if (speed < speedBoat && speed > -speedBoat)
                {
                    rBody.AddForce(myTransform.forward * -200, ForceMode.Impulse);
                }
            }
        }
        else
        {
            if (frontCollision)
            {
                // On the first step after the ray clears a hit, the velocity is halved once and
                // the flag is reset.
                frontCollision = false;
                rBody.velocity *= 0.5f;
            }
        }
    }
}
