/*
 * Gives a fish that already has a Rigidbody a fixed-speed swim with sensor steering and surface
 * drag handling. Start sets its center of mass and full under-water drag and looks up the scene
 * object named Bait. Update refreshes the eight sensor flags, and FixedUpdate turns away from
 * obstacles, swims forward and then corrects drag and roll.
 */
using UnityEngine;

public class FishSetTemp : MonoBehaviour {

    /// <summary>
    /// Applied unscaled, because this component does not resize the fish.
    /// </summary>
    public Vector3 centerOfMass = new Vector3(0f, 0f, 0f);
    private Vector3 centerOfMassCalc;
    /// <summary>
    /// Constant speed. At 2.5 the sensor turns run at 112.5 degrees per second and the roll
    /// correction at 62.5.
    /// </summary>
    private float speed = 2.5f;
    private float buoyancy = 40;
    private Rigidbody rFish;
    //<Envelope>
    private FishEnvelope fishEnvelope;
    private struct FishEnvelope {
        public bool frontCollision;
        public bool frontRightCollision;
        public bool frontLeftCollision;
        public bool backCollision;
        public bool rightCollision;
        public bool leftCollision;
        public bool topCollision;
        public bool downCollision;
    }
    //</Envelope>
    private Transform bait;
    private bool caught;
    private bool inCollision;

    // Use this for initialization
    void Start () {

        fishEnvelope = new FishEnvelope ();

        // GetComponent means the Rigidbody must already be on the object. Drag starts at the
        // under-water limit of 40 rather than climbing to it.
        rFish = gameObject.GetComponent<Rigidbody>();
        centerOfMassCalc = centerOfMass;
        rFish.centerOfMass = centerOfMassCalc;
        rFish.drag = buoyancy;
        // Needs an active object named Bait in the scene when Start runs.
        bait = GameObject.Find ("Bait").transform;
    }
	
	// Update is called once per frame
	void Update () {
        Sensors ();
    }

    // Fixed Update is called each 0.02 seconds
    void FixedUpdate () {

        // Steering and movement run before Buoyancy, so each step's drag and roll correction apply
        // after the fish has moved.
        FreeSwimming ();
        Buoyancy ();
    }

    //Buoyancy
    void Buoyancy () {
        // Above water, drag falls by 1 + height each step, down to 0. Under water it rises one
        // unit per step back to 40.
        if (transform.position.y > 0) {
            if (rFish.drag > 0) {
                rFish.drag = Mathf.Max (0, rFish.drag - (1 + transform.position.y));
            }
        } else {
            if (rFish.drag < buoyancy) {
                rFish.drag += 1;
            }
        }
        // Eases roll back toward 0 degrees from either side. The z = 180 case takes neither
        // branch.
        if (transform.localEulerAngles.z > 180) { //when fish UP
            transform.Rotate (new Vector3 (0, 0, 25 * speed * Time.deltaTime));
        }

        if (transform.localEulerAngles.z < 180) { //when fish DOWN
            transform.Rotate (new Vector3 (0, 0, -25 * speed * Time.deltaTime));
        }
    }

    //TargetSwimming
    void TargetSwimming () {

        float distBait = Vector3.Distance(bait.position, transform.position);

        // Stops steering within 0.1 units of the bait. This avoids LookRotation on a near-zero
        // direction.
        if (distBait > 0.1f) {

            Quaternion lookAt = Quaternion.LookRotation (bait.position - transform.position);
            // The Slerp factor Time.deltaTime turns the fish through that fraction of the
            // remaining angle each step.
            transform.rotation = Quaternion.Slerp (transform.rotation, lookAt, Time.deltaTime);

            Vector3 myDistance = (bait.position - transform.position).normalized;
            rFish.MovePosition (transform.position + myDistance * speed * Time.deltaTime);
        }
    }

    //FreeSS
    void FreeSwimming () {
        
        Vector3 myrotateY = new Vector3 (0, -45 * speed * Time.deltaTime, 0f);
        Vector3 myrotateY2 = new Vector3 (0, 45 * speed * Time.deltaTime, 0f);
        Vector3 myrotateX = new Vector3 (-45 * speed * Time.deltaTime, 0, 0);
        Vector3 myrotateX2 = new Vector3 (45 * speed * Time.deltaTime, 0, 0);

        // Cleared each step so that the front-only turn below reacts only when no other sensor has
        // turned the fish in this step.
        inCollision = false;

        // The fish always moves forward at speed. The sensor checks only add rotations, which sum
        // when several rays hit.
        rFish.MovePosition (transform.position + transform.forward * speed * Time.deltaTime);

        // Right-side hits yaw left (negative Y) and left-side hits yaw right. A blocked underside
        // pitches the nose up at a tenth of the rate.
        if (fishEnvelope.frontRightCollision) {
            transform.Rotate (myrotateY);
            inCollision = true;
        }

        if (fishEnvelope.frontLeftCollision) {
            transform.Rotate (myrotateY2);
            inCollision = true;
        }

        if (fishEnvelope.leftCollision) {
            transform.Rotate (myrotateY2);
            inCollision = true;
        }

        if (fishEnvelope.rightCollision) {
            transform.Rotate (myrotateY);
            inCollision = true;
        }

        if (fishEnvelope.topCollision) {

        }

        if (fishEnvelope.downCollision) {
            transform.Rotate (myrotateX / 10);
            inCollision = true;
        }

        // A front hit alone gives a gentle left turn at a tenth of the rate.
        if (fishEnvelope.frontCollision && !inCollision) {
            transform.Rotate (myrotateY / 10);
            inCollision = true;
        }

        if (fishEnvelope.backCollision) {

        }

        // Near the surface a free fish pitches down at a quarter of the rate.
        if (transform.localPosition.y > -0.25f && !caught) {
            transform.Rotate (myrotateX2 / 4);
        }
        if (transform.position.y < -5f) {
        }
    }

    //SensorsFish
    void Sensors () {
        RaycastHit hit;  
        float angleRay = 30f;
        // Side and front rays reach twice the object's scale. The up and down rays are fixed at
        // 0.4, and DrawLine shows hits in the editor only.
        float dist = 2f * transform.localScale.x;
        Vector3 source = transform.position;

        // These are the forward direction turned 30 degrees right and left about the fish's up
        // axis.
        Vector3 fish_right = Quaternion.AngleAxis (angleRay, transform.up) * transform.forward;
        Vector3 fish_left = Quaternion.AngleAxis (-angleRay, transform.up) * transform.forward;

        if (Physics.Raycast (source, transform.forward, out hit, dist)) {
            fishEnvelope.frontCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.frontCollision = false;
        }

        if (Physics.Raycast (source, fish_right, out hit, dist)) {
            fishEnvelope.frontRightCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.frontRightCollision = false;
        }

        if (Physics.Raycast (source, fish_left, out hit, dist)) {
            fishEnvelope.frontLeftCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.frontLeftCollision = false;
        }

        if (Physics.Raycast (source, -transform.forward, out hit, dist)) {
            fishEnvelope.backCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.backCollision = false;
        }
        if (Physics.Raycast (source, transform.right, out hit, dist)) {
            fishEnvelope.rightCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.rightCollision = false;
        }
        if (Physics.Raycast (source, -transform.right, out hit, dist)) {
            fishEnvelope.leftCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.leftCollision = false;
        }
        if (Physics.Raycast (source, transform.up, out hit, .4f)) {
            fishEnvelope.topCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.topCollision = false;
        }
        if (Physics.Raycast (source, -transform.up, out hit, .4f)) {
            fishEnvelope.downCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.downCollision = false;
        }
    }
}
