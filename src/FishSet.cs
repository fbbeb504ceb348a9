/*
 * Builds one randomly chosen fish and runs its swimming, bait chasing, hooking and line fight.
 * Awake picks an entry from a FishesDesk table, builds its model, Rigidbody and collider, and
 * derives size, weight, speed, price and center of mass from that entry. Each frame Update casts
 * sensor rays into fishEnvelope, picks the animation, spawns surface splashes and adjusts speed
 * from the reel input. Each physics step FixedUpdate sets drag, swims and steers, scans for the
 * bait and runs the failure cooldown. Rod state (bait, tension, fishCaught, currentFish) lives in
 * the RodSet that Start looks up through SceneControl and is read from then on.
 */
using UnityEngine;

public class FishSet : MonoBehaviour {

    //INFO
    public string fishName = "name";
    public string fishType = "type";

    //VARIABLES
    public float minSize = 1f;
    public float maxSize = 10f;
    /// <summary>
    /// Weight of a fish whose fishSize is 1. ControlTension also uses it, where
    /// fishWeight*100/maxWeight equals fishSize as a percentage.
    /// </summary>
    private float maxWeight = 50f;
    internal float fishWeight;
    internal float fishSize;
    internal bool fishFail;
    private Vector3 centerOfMassCalc;
    public Vector3 centerOfMass = new Vector3(0f, -1f, 0f);
    /// <summary>
    /// Swim rate in units per second. Awake lowers it by fishSize (3 - 0.8 = 2.2), so bigger fish
    /// are slower, and ControlTension changes it while the fish is hooked.
    /// </summary>
    private float speed = 3f;
    public float distToBait = 5f;
    internal RodSet rod;
    internal float fishCost;
    private Rigidbody rFish;
    /// <summary>
    /// Splash counter that cycles 0..5, so only one splash in six keeps its sound.
    /// </summary>
    private int sCount = 0;
    /// <summary>
    /// Speed after the size adjustment, used as the ceiling ControlTension restores speed to.
    /// </summary>
    private float speedControl;
    /// <summary>
    /// Seconds since the last splash in the current surfacing. Zero means a splash is due.
    /// </summary>
    private float splashCount;
    internal int fishIndex;
    internal FishesDesk fishesDesk;
    private float fishFailTime;
    private Animation fishAnimation;
    private SceneControl sControl;
    private GameObject splash;
    /// <summary>
    /// Drag limit under water. Buoyancy raises drag toward it by one unit per physics step.
    /// </summary>
    private float buoyancy = 40;
    //<Envelope>
    private FishEnvelope fishEnvelope;
    /// <summary>
    /// One flag per sensor ray. Sensors writes the flags in Update and FreeSwimming reads them in
    /// FixedUpdate, so steering uses the latest frame's hits.
    /// </summary>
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
    //<BAIT
    private bool caught;
    /// <summary>
    /// goodBait caches CheckBait's result. baitChecked records that the check was made for the
    /// current approach, and it is cleared when the bait leaves distToBait.
    /// </summary>
    private bool goodBait;
    private bool baitChecked;
    //</BAIT>
    private FixedJoint baitJoint;

    //COMPONENTS
    private Transform myTransform;


    // Use this for initialization
    void Awake () {

        //FISH
        fishesDesk = new FishesDesk();
        // The int overload of Random.Range excludes its upper bound, so each of the 14 indices is
        // equally likely.
        fishIndex = Random.Range(0, fishesDesk.fishes.Length);

        string demoModel = fishesDesk.fishes[fishIndex].demoModel;
        // demoModel is a Resources path. Passing false to SetParent keeps the model's local
        // placement under the fish.
        GameObject lowPolyMesh = Instantiate(Resources.Load(demoModel)) as GameObject;
        lowPolyMesh.transform.SetParent(transform, false);
        lowPolyMesh.name = fishesDesk.fishes[fishIndex].name + " Model";

        fishAnimation = lowPolyMesh.GetComponent<Animation>();

        gameObject.name = fishesDesk.fishes[fishIndex].name;

        rFish = gameObject.AddComponent<Rigidbody>();

        // Unity only simulates mesh colliders on a non-kinematic Rigidbody when they are convex,
        // hence convex = true on the skinned mesh.
        MeshCollider meshCol = gameObject.AddComponent<MeshCollider>();
        meshCol.sharedMesh = lowPolyMesh.GetComponentInChildren<SkinnedMeshRenderer>().sharedMesh;
        meshCol.convex = true;

        //INFO
        fishName = fishesDesk.fishes[fishIndex].name;
        fishType = fishesDesk.fishes[fishIndex].type;

        minSize = fishesDesk.fishes [fishIndex].minSize; 
        maxSize = fishesDesk.fishes [fishIndex].maxSize; 
        distToBait = fishesDesk.fishes [fishIndex].distToBait; 
        centerOfMass = fishesDesk.fishes [fishIndex].centerOfMass; 

        // The table sizes are divided by 10. For example, a Marlin (6..10) gets a fishSize of
        // 0.6..1.0, and the model is scaled uniformly to match.
        fishSize = Random.Range(minSize,maxSize)/10;
        transform.localScale = new Vector3(fishSize,fishSize,fishSize);

        // For example, fishSize 0.8 gives weight 40, mass 40, speed 2.2 and, at price 7.36, a cost
        // of 294.4.
        fishWeight = maxWeight * fishSize;
        rFish.mass = fishWeight;
        speed = speed - fishSize;

        fishCost = fishWeight * fishesDesk.fishes[fishIndex].price;
       
        //CENTER OF MASS
        centerOfMassCalc = new Vector3 (centerOfMass.x * fishSize, centerOfMass.y * fishSize, centerOfMass.z * fishSize);
        rFish.centerOfMass = centerOfMassCalc;

        //COMPONENTS
        myTransform = transform;
    }

    // Use this for initialization
    void Start () {        

        // Needs a scene object named SceneControl carrying a SceneControl component. ScanForBait
        // reads rod every physics step.
        sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();

        rod = sControl.rodSet;

        fishEnvelope = new FishEnvelope();
        speedControl = speed;

        //SPLASH CTONROL
        if (fishSize > 0.7f) {
            splash = Resources.Load ("SplashFish3") as GameObject;
        } else {
            splash = Resources.Load ("SplashFish2") as GameObject;
        }
    }

    //RENABLE
    void OnEnable () {
        // Awake runs before the first OnEnable, so centerOfMassCalc is set by then. Reapplying it
        // restores the offset each time the object is re-enabled.
        rFish = gameObject.GetComponent<Rigidbody>();
        rFish.centerOfMass = centerOfMassCalc;
    }

    // Update is called once per frame
    void Update () {

        Sensors();
        ControlAnimation();
        ControlSplash();
        ControlTension();
    }

    // Fixed Update is called each 0.02 seconds
    void FixedUpdate () {

        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the per-second rates in
        // these methods advance once per physics step.
        Buoyancy();
        FreeSwimming();
        ScanForBait();
        CheckFailTime();
    }

    //ANIMATION CONTROL
    void ControlAnimation () {

        // A hooked fish near or above the surface thrashes with the Attack clip at 4x. Otherwise
        // the Swiming clip plays at the current speed, floored at 0.25 so it never stalls.
        if (myTransform.position.y > -0.3f && caught) {
            fishAnimation.Play ("Attack");
            fishAnimation["Attack"].speed = 4;
        } else {
            float newSpeed = speed;
            if (newSpeed < 0.25f) {
                newSpeed = 0.25f;
            }
            fishAnimation.Play ("Swiming");
            fishAnimation["Swiming"].speed = newSpeed;
        }
    }

    //SPLASH CTONROL
    void ControlSplash () {

        // Splashes spawn only while the fish is above y = 0 but lower than its own scale. Outside
        // that band sCount resets, so the next surfacing starts with a sounding splash.
        if (myTransform.position.y > 0) {
            if (myTransform.position.y < myTransform.localScale.x) {

                // splashCount is not cleared when the fish leaves the band. On re-entry, the first
                // splash can therefore wait out the rest of the 0.25 s cycle.
                if (splashCount == 0) {

                    // The splash is placed at a fixed depth of -0.3 under the fish and copies its
                    // rotation and scale.
                    GameObject newSplash = Instantiate (splash, new Vector3 (myTransform.position.x, -0.3f, myTransform.position.z), myTransform.rotation);
                    
                    newSplash.transform.localScale = myTransform.localScale;

                    // Only the splash made while sCount is 0 keeps its AudioSource. The counter
                    // then runs 1..5 and wraps, so sound plays on every sixth splash.
                    if (sCount != 0) {
                        newSplash.GetComponent<AudioSource>().enabled = false;
                    }
                    sCount++;
                    if (sCount > 5) {
                        sCount = 0;
                    }
                }

                // After passing 0.25 the timer goes back to exactly 0, which lets the equality
                // test above fire once per cycle.
                splashCount += 1f * Time.deltaTime;

                if (splashCount > 0.25f) {
                    splashCount = 0f;
                }
            } else {
                sCount = 0;
            }
        } else {
            sCount = 0;
        }      
    }

    //ScanForBait
    void ScanForBait () {
 
        float distToCurrentBait = Vector3.Distance(rod.baitPosition, myTransform.position);

        if (distToCurrentBait < distToBait) {

            // A bite is only possible when this fish is free, the rod holds no fish, fishing is
            // active and the fish is not in its failure cooldown.
            if (!caught && !rod.fishCaught && rod.fishingState && !fishFail) {

                // The bait check runs once per approach. Because baitChecked stays set, the
                // verdict is only retaken after the bait leaves distToBait.
                if (!baitChecked) {
                    goodBait = CheckBait ();
                    baitChecked = true;
                }

                if (goodBait) {

                    // Within 0.5 units the fish hooks the bait and registers itself on the rod.
                    // Farther away it steers toward the bait.
                    if (distToCurrentBait < 0.5f) {
                        GetBait ();
                        caught = true;
                        rod.fishCaught = true;
                        rod.currentFish = myTransform;
                    } else {
                        TargetSwimming ();             
                    }
                }
            } else {
				//Check Tension Power
				if (rod.reelPower >= rod.maxTension) {
					// Reeling at or above the rod's maxTension starts the failure state, which
					// CheckFailTime clears after 30 seconds.
					fishFail = true;
				}
				// A failed fish drops the hook: the joint is removed, the bait collider comes back
				// on and the rod is marked free.
				if (fishFail) {
						if (baitJoint) {
							Destroy (baitJoint);
							rod.bait.GetComponent<SphereCollider> ().enabled = true;
							rod.fishCaught = false;
							caught = false;
						}
						goodBait = false;
				}
            }
        } else {
            // Leaving the bait radius allows a fresh CheckBait on the next approach.
            baitChecked = false;
        }
    }

    //CheckBait
    bool CheckBait () {

        // Returns true when the bait's forFish list names this fishType or the wildcard "xFish".
        // An empty list returns false.
        bool goodBait = false;

        foreach (string typeFish in rod.bait.GetComponent<BaitSet>().forFish) {

            if (typeFish == fishType || typeFish == "xFish") {
                goodBait = true;
                break;
            }
        }
        return goodBait;        
    }

    //CheckFailTime
    void CheckFailTime () {

        if (!fishFail) {
            return;
        }

        // The timer only runs while fishFail is set and resets to 0 when the cooldown ends.
        fishFailTime += Time.deltaTime;

        if (fishFailTime > 30f) {
            fishFail = false;
            fishFailTime = 0;
        }
    }

    //GetBait
    void GetBait() {

        // The bait is snapped to the fish before the FixedJoint is made, so the joint locks them
        // at that offset. Its collider is switched off until the fish lets go.
        rod.bait.position = myTransform.position;
        baitJoint = gameObject.AddComponent<FixedJoint>();
        baitJoint.connectedBody = rod.bait.GetComponent<Rigidbody>();
        rod.bait.GetComponent<SphereCollider>().enabled = false;
    }

    //TargetSwimming
    void TargetSwimming () {

        // A Slerp factor of Time.deltaTime turns the fish through that fraction of the remaining
        // angle each step, then moves it straight toward the bait at the current speed.
        Quaternion lookAt = Quaternion.LookRotation (rod.baitPosition - myTransform.position);
        myTransform.rotation = Quaternion.Slerp (myTransform.rotation, lookAt, Time.deltaTime);

        Vector3 myDistance = (rod.baitPosition - myTransform.position).normalized;
        rFish.MovePosition (myTransform.position + myDistance * speed * Time.deltaTime);
    }

    //Control tension
    void ControlTension () {

        // This simplifies to (1 - fishSize)/500 per frame. For example, fishSize 0.6 gives 0.0008.
        // A fish of size 1 gets 0 and never changes speed. The step is not scaled by deltaTime.
        float contactionPower = (100f - fishWeight * 100 / maxWeight) / 50000f;
        if (caught) {
            if (sControl.rodSet.mouseDown) {
                // While hooked, holding the mouse slows the fish to a floor of 0.15. Releasing it
                // lets the speed climb back to speedControl.
                speed -= contactionPower;

                if (speed < 0.15f) {
                    speed = 0.15f;
                }
            } else {
                speed += contactionPower;
                if (speed > speedControl) {
                    speed = speedControl;
                }
            }
        } else {
            speed = speedControl;
        }
    }

    //Buoyancy
    void Buoyancy () {
        // Above water, drag drops by 1 + height each step, down to 0, so the fish falls freely.
        // Below water it climbs one unit per step up to buoyancy.
        if (myTransform.position.y > 0) {
            if (rFish.drag > 0) {
                rFish.drag = Mathf.Max (0, rFish.drag - (1 + myTransform.position.y));
            }
        } else {
            if (rFish.drag < buoyancy) {
                rFish.drag += 1;
            }
        }
        // Roll is eased back toward 0 degrees at 25*speed degrees per second. Because the step is
        // fixed, the angle can overshoot 0 slightly and flip between the two branches.
        if (myTransform.localEulerAngles.z > 180) { //when fish UP
            myTransform.Rotate (new Vector3 (0, 0, 25 * speed * Time.deltaTime));
        }

        if (myTransform.localEulerAngles.z < 180) { //when fish DOWN
            myTransform.Rotate (new Vector3 (0, 0, -25 * speed * Time.deltaTime));
        }
    }

    //FreeSS
    void FreeSwimming () {
        
        // In Unity, positive yaw turns the nose right and positive pitch turns it down. myrotateY
        // therefore turns left, myrotateY2 right, myrotateX up and myrotateX2 down.
        Vector3 myrotateY = new Vector3 (0, -45 * speed * Time.deltaTime, 0f);
        Vector3 myrotateY2 = new Vector3 (0, 45 * speed * Time.deltaTime, 0f);
        Vector3 myrotateX = new Vector3 (-45 * speed * Time.deltaTime, 0, 0);
        Vector3 myrotateX2 = new Vector3 (45 * speed * Time.deltaTime, 0, 0);

        // The fish always moves forward. The sensor flags only add rotation, and flags that hit
        // together add up, for example front-right plus right gives a double left turn.
        rFish.MovePosition (myTransform.position + myTransform.forward * speed * Time.deltaTime);

        // A blocked front gives a gentle left turn at a tenth of the rate. A blocked underside
        // gives a gentle pitch up. The top and back flags cause no reaction.
        if (fishEnvelope.frontCollision) {
            myTransform.Rotate (myrotateY / 10);
        }

        if (fishEnvelope.frontRightCollision) {
            myTransform.Rotate (myrotateY);
        }

        if (fishEnvelope.frontLeftCollision) {
            myTransform.Rotate (myrotateY2);
        }

        if (fishEnvelope.leftCollision) {
            myTransform.Rotate (myrotateY2);
        }

        if (fishEnvelope.rightCollision) {
            myTransform.Rotate (myrotateY);
        }

        if (fishEnvelope.topCollision) {

        }

        if (fishEnvelope.downCollision) {
            myTransform.Rotate (myrotateX / 10);
        }

        if (fishEnvelope.backCollision) {

        }

        // Near the surface (local y above -0.25) the fish pitches down at half rate, which keeps
        // it under water.
        if (myTransform.localPosition.y > -0.25f) {
            myTransform.Rotate (myrotateX2 / 2);
        }
        // Below a world depth of -5, the fish is handed to SceneControl.RemFish.
        if (myTransform.position.y < -5f) {
            sControl.RemFish(gameObject);
        }
    }

    //SensorsFish
    void Sensors () {
        // Side and front rays reach twice the fish's scale. The up and down rays use a fixed 0.4.
        RaycastHit hit;  
        float angleRay = 30f;
        float dist = 2f * myTransform.localScale.x;
        Vector3 source = myTransform.position;

        // These are the forward direction turned 30 degrees right and left about the fish's up
        // axis.
        Vector3 fish_right = Quaternion.AngleAxis (angleRay, myTransform.up) * myTransform.forward;
        Vector3 fish_left = Quaternion.AngleAxis (-angleRay, myTransform.up) * myTransform.forward;

        // Rays start at the fish's center. Unity raycasts ignore a collider that contains the ray
        // origin, so the fish's own collider does not trigger its sensors. DrawLine only shows
        // hits in the editor.
        if (Physics.Raycast (source, myTransform.forward, out hit, dist)) {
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

        if (Physics.Raycast (source, -myTransform.forward, out hit, dist)) {
            fishEnvelope.backCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.backCollision = false;
        }
        if (Physics.Raycast (source, myTransform.right, out hit, dist)) {
            fishEnvelope.rightCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.rightCollision = false;
        }
        if (Physics.Raycast (source, -myTransform.right, out hit, dist)) {
            fishEnvelope.leftCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.leftCollision = false;
        }
        if (Physics.Raycast (source, myTransform.up, out hit, .4f)) {
            fishEnvelope.topCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.topCollision = false;
        }
        if (Physics.Raycast (source, -myTransform.up, out hit, .4f)) {
            fishEnvelope.downCollision = true;
            Debug.DrawLine (source, hit.point, Color.red);
        } else {
            fishEnvelope.downCollision = false;
        }
    }

    //Destroyer
    void OnDestroy () {
        // Releases the bait only if this fish holds the joint. The bait is checked before its
        // collider is re-enabled, because it may already be destroyed.
        if (baitJoint) {
            Destroy (baitJoint);
            if (rod.bait) {
                rod.bait.GetComponent<SphereCollider> ().enabled = true;
            }
            rod.fishCaught = false;
            caught = false;
        }
    }

    void OnDisable () {

        // Disabling the fish releases the bait the same way destroying it does.
        OnDestroy ();
    }

}
