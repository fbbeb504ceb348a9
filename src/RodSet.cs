/*
 * Runs one fishing rod: Awake builds the saved rod model, attaches a physics bait and finds the
 * coil, reel handle, bait anchor and six bones by name, and Start hangs the saved lure from the
 * bait by a hinge. Throw launches the bait; Update then draws the line and tracks the mouse
 * button, while FixedUpdate runs ReturnBait, which reels the bait in, lands a hooked fish or ends
 * an empty cast, before RodSimulate, which spins the coil and bends the rod. fishCaught and
 * currentFish are read but never assigned in this class.
 */
using UnityEngine;

public class RodSet : MonoBehaviour
{
    internal Transform bait;
    internal Transform baitTarget;
    internal Transform currentFish;
    internal bool fishCaught = false;
    internal bool fishingState = false;
    internal bool winEnable = false;
    internal bool mouseDown = false;
    internal float baitDistance;
    internal Vector3 baitPosition;
    public float reelPower = 1;
    public float maxTension = 50;
    /// <summary>
    /// Drag applied to the bait while it is below y = 0; SetBait sets it to 10 minus the lure
    /// weight divided by 100, so a weight of 300 gives 7.
    /// </summary>
    private float baitBuoyancy = 10;    // baitBuoyancy

    private LineRenderer lineRenderer;
    private Transform coil;
    private Transform reelHand;
    private Transform[] bones;
    private Transform rodTarget;
    private Transform cursor;
    internal bool throwEnable = false;
    /// <summary>
    /// Base reel power of the chosen rod; reelPower rises above it while a hooked fish pulls away
    /// and drains back toward it afterwards.
    /// </summary>
    private float reelPowerFix;
    private float reelHandAngle;
    private float oldDistance;
    private float timeDetentionCount = 0;
    private float timeThrow = 0;
    private int oldTimeCount = 0;
    private SceneControl sControl;
    private LuresDesk luresDesk;
    private GameObject baitDemo;
    private AudioSource rodSound;
    private Vector3 oldBaitPos;
    private Transform myTransform;
    private RodsDesk rodsDesk;

    void Awake()
    {
        sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();
        rodsDesk = new RodsDesk();

        myTransform = transform;

        // A rod is usable if its saved status plus its ad unlock value is non-zero; otherwise rod
        // 0 is used and saved, e.g. saved index 2 with both values 0 loads Rods/Rod1.
        int rodIndex = sControl.gameApi.Data_GetInt("Rod");
        int rodStatus = sControl.gameApi.Data_GetInt("Rod" + rodIndex);
        int rodAdStatus = sControl.gameApi.Ad_GetObj("Rod", rodIndex);
        if (rodStatus + rodAdStatus == 0)
        {
            rodIndex = 0;
            sControl.gameApi.Data_SetInt("Rod", 0);
        }
        string demoModel = rodsDesk.rods[rodIndex].demoModel;

        GameObject thisRod = Instantiate(Resources.Load(demoModel)) as GameObject;
        thisRod.transform.SetParent(myTransform, false);
        thisRod.name = rodsDesk.rods[rodIndex].name;
        gameObject.name = "Rod";
        reelPower = rodsDesk.rods[rodIndex].reelPower;
        maxTension = rodsDesk.rods[rodIndex].maxTension;

        // The bait is an empty object under the rod model with a dynamic Rigidbody and a
        // 0.1-radius sphere collider; Start's GoBaitHome then flips it to kinematic with
        // collisions off until the first throw.
        bait = new GameObject().transform;
        bait.SetParent(thisRod.transform, false);
        bait.name = "Bait";
        Rigidbody baitRigidbody = bait.gameObject.AddComponent<Rigidbody>();
        bait.gameObject.AddComponent<BaitSet>();
        SphereCollider baitSphere = bait.gameObject.AddComponent<SphereCollider>();
        baitRigidbody.isKinematic = false;
        baitSphere.radius = 0.1f;

        lineRenderer = thisRod.GetComponent<LineRenderer>();
        Transform[] findRefs = thisRod.GetComponentsInChildren<Transform>();
        rodTarget = new GameObject().transform;
        rodTarget.name = "RodTarget";
        // rodTarget sits under the rod's parent, outside the bending model; InputControl moves it
        // and RodSimulate aims the bones at it while the button is up.
        rodTarget.SetParent(myTransform.parent, false);
        cursor = sControl.gameUI.cursor.transform;

        // Filled from children named joint1 to joint6; the model needs all six, since
        // DrawFishingLine and RodSimulate use every slot.
        bones = new Transform[6];

        foreach (Transform tf in findRefs)
        {
            if (tf.name == "Coil")
            {
                coil = tf;
            }
            if (tf.name == "BaitTarget")
            {
                baitTarget = tf;
            }
            if (tf.name == "ReelHand")
            {
                reelHand = tf;
            }
            if (tf.name == "joint1")
            {
                bones[0] = tf;
            }
            if (tf.name == "joint2")
            {
                bones[1] = tf;
            }
            if (tf.name == "joint3")
            {
                bones[2] = tf;
            }
            if (tf.name == "joint4")
            {
                bones[3] = tf;
            }
            if (tf.name == "joint5")
            {
                bones[4] = tf;
            }
            if (tf.name == "joint6")
            {
                bones[5] = tf;
            }
        }
        reelPowerFix = reelPower;

        rodSound = gameObject.AddComponent<AudioSource>();
        rodSound.clip = Resources.Load("Sound/sFreel") as AudioClip;
        rodSound.loop = true;
        rodSound.spatialBlend = 0f;
        rodSound.volume = 1f;
    }

    void Start()
    {
        // A lure is used if its saved count is positive or it is ad-unlocked; otherwise lure 0 is
        // selected and saved.
        int lureIndex = sControl.gameApi.Data_GetInt("Lure");
        if (sControl.gameApi.Data_GetInt("Lure" + lureIndex) > 0 || sControl.gameApi.Ad_GetObj("Lure", lureIndex) > 0)   
            SetBait(lureIndex);
        else
        {
            sControl.gameApi.Data_SetInt("Lure", 0);
            SetBait(0);
        }
        GoBaitHome();
    }

    /// <summary>
    /// Removes the hooked fish through SceneControl, returns the bait only if a cast was running so
    /// RigidSwitch is not flipped an extra time, and shows the aiming cursor again at (0, -30, 0);
    /// fishCaught itself is left as it was.
    /// </summary>
    public void BreakFishing()
    {
        if (fishCaught)
        {
            sControl.RemFish(currentFish.gameObject);
        }
        if (fishingState)
        {
            fishingState = false;
            GoBaitHome();
        }
        cursor.localPosition = new Vector3(0, -30, 0);
        cursor.gameObject.SetActive(true);
    }

    public void SetBait(int indexOfLure)
    {
        if (luresDesk == null)
            luresDesk = new LuresDesk();
        if (baitDemo != null)
            Destroy(baitDemo);

        baitBuoyancy = 10 - luresDesk.lures[indexOfLure].weight / 100;

        bait.GetComponent<BaitSet>().forFish = luresDesk.lures[indexOfLure].specification;

        string demoModel = luresDesk.lures[indexOfLure].demoModel;
        baitDemo = Instantiate(Resources.Load(demoModel)) as GameObject;
        // Scaled before parenting with worldPositionStays false, so the lure is a tenth of its
        // size in the rod's frame; it is then moved onto the bait in world space.
        baitDemo.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        baitDemo.transform.SetParent(myTransform, false);
        baitDemo.transform.position = bait.position;
        baitDemo.name = "DemoBait";

        Rigidbody demoBaitRigidbody = baitDemo.AddComponent<Rigidbody>();
        demoBaitRigidbody.mass = 0;
        demoBaitRigidbody.useGravity = true;
        demoBaitRigidbody.isKinematic = false;
        // A zero sleep threshold keeps the lure simulated while it hangs still from the hinge; the
        // mesh collider must be convex to sit on a non-kinematic Rigidbody.
        demoBaitRigidbody.sleepThreshold = 0;
        MeshCollider collider = baitDemo.AddComponent<MeshCollider>();
        collider.convex = true;
        // The bait keeps one hinge, which each lure change joins to the new demo lure.
        HingeJoint joint = bait.GetComponent<HingeJoint>();
        if (joint == null)
            joint = bait.gameObject.AddComponent<HingeJoint>();
        joint.connectedBody = baitDemo.GetComponent<Rigidbody>();
        sControl.gameUI.SetLurePoint();
    }

    /// <summary>
    /// Parks the bait 0.5 behind the rod origin along the rod model's local z with no rotation,
    /// then flips its Rigidbody, which leaves it kinematic with collisions off when called after a
    /// throw.
    /// </summary>
    void GoBaitHome()
    {
        bait.position = myTransform.position;
        bait.localPosition = new Vector3(bait.localPosition.x, bait.localPosition.y, bait.localPosition.z - 0.5f);
        bait.rotation = Quaternion.Euler(0, 0, 0);
        RigidSwitch(bait.GetComponent<Rigidbody>());
    }

    /// <summary>
    /// The impulse is the offset to the target plus 8 upward, so farther targets throw harder: a
    /// target 10 units straight ahead at bait height gives (0, 8, 10). Ignored while winEnable is
    /// set.
    /// </summary>
    public void Throw(Vector3 tPoint)
    {
        if (winEnable)
            return;

        RigidSwitch(bait.GetComponent<Rigidbody>());
        Vector3 baitToTarget = tPoint - bait.position;
        bait.GetComponent<Rigidbody>().AddForce(new Vector3(baitToTarget.x, baitToTarget.y + 8, baitToTarget.z), ForceMode.Impulse);
        fishingState = true;
        cursor.gameObject.SetActive(false);
        throwEnable = true;
    }

    /// <summary>
    /// Flips both flags instead of setting them, so each call undoes the previous one and parking
    /// and throwing must alternate.
    /// </summary>
    void RigidSwitch(Rigidbody body)
    {
        if (body.detectCollisions)
        {
            body.detectCollisions = false;
        }
        else
        {
            body.detectCollisions = true;
        }
        if (body.isKinematic)
        {
            body.isKinematic = false;
        }
        else
        {
            body.isKinematic = true;
        }
    }

    /// <summary>
    /// The button is tracked only during a cast; outside one it is cleared and the rod target is
    /// raised from height 1.5 to 15, which lifts the tip when RodSimulate aims the unpressed rod at
    /// it.
    /// </summary>
    void InputControl()
    {
        if (winEnable)
            return;
        if (fishingState)
        {
            // mouse press check for fishing
            if (Input.GetMouseButtonDown(0))
                mouseDown = true;
            if (Input.GetMouseButtonUp(0))
                mouseDown = false;
            rodTarget.localPosition = new Vector3(0, 1.5f, 4);
        }
        else
        {
            mouseDown = false;
            rodTarget.localPosition = new Vector3(0, 15, 4);
        }
    }

    void Update()
    {
        DrawFishingLine();
        InputControl();
    }

    void FixedUpdate()
    {
        ReturnBait();
        RodSimulate();
    }

    void DrawFishingLine()
    {
        // line drawing tip of the rod to the bait
        lineRenderer.SetPosition(0, new Vector3(coil.position.x, coil.position.y - 0.04f, coil.position.z));
        // bones[0] is not on the line; points 1 to 5 follow joints 2 to 6 with small lifts, so the
        // renderer needs eight positions.
        lineRenderer.SetPosition(1, new Vector3(bones[1].position.x, bones[1].position.y + 0.016f, bones[1].position.z));
        lineRenderer.SetPosition(2, new Vector3(bones[2].position.x, bones[2].position.y + 0.016f, bones[2].position.z));
        lineRenderer.SetPosition(3, new Vector3(bones[3].position.x, bones[3].position.y + 0.014f, bones[3].position.z));
        lineRenderer.SetPosition(4, new Vector3(bones[4].position.x, bones[4].position.y + 0.012f, bones[4].position.z));
        lineRenderer.SetPosition(5, new Vector3(bones[5].position.x, bones[5].position.y + 0.011f, bones[5].position.z));
        lineRenderer.SetPosition(6, new Vector3(baitTarget.position.x, baitTarget.position.y + 0.01f, baitTarget.position.z));
        lineRenderer.SetPosition(7, bait.position);
    }
    /// <summary>
    /// Brings the value and both limits into -180 to 180 before clamping, e.g. ClampAngle(300, -10,
    /// 20) turns 300 into -60 and returns -10, while 350 becomes -10 and is kept.
    /// </summary>
    protected float ClampAngle(float angle, float min, float max)
    {
        angle = NormalizeAngle(angle);
        if (angle > 180)
        {
            angle -= 360;
        }
        else if (angle < -180)
        {
            angle += 360;
        }
        min = NormalizeAngle(min);
        if (min > 180)
        {
            min -= 360;
        }
        else if (min < -180)
        {
            min += 360;
        }
        max = NormalizeAngle(max);
        if (max > 180)
        {
            max -= 360;
        }
        else if (max < -180)
        {
            max += 360;
        }
        return Mathf.Clamp(angle, min, max);
    }

    /// <summary>
    /// Wraps by whole turns into 0 to 360, keeping 360 itself: 725 gives 5, -30 gives 330 and 720
    /// gives 360.
    /// </summary>
    protected float NormalizeAngle(float angle)
    {
        while (angle > 360)
            angle -= 360;
        while (angle < 0)
            angle += 360;
        return angle;
    }

    void RodSimulate()
    {
        float forward = 0;
        if (fishingState)
        {
            // Coil spin per fixed step is 400 degrees per unit the bait moved since the previous
            // step, so a move of 0.05 gives 20 degrees; it stays 0 outside a cast.
            forward = (Vector3.Distance(oldBaitPos, baitPosition) / 10) * 4000;
        }
        float currentDistance = Vector3.Distance(baitTarget.position, bait.position);
        oldBaitPos = baitPosition;

        // With the button up, the coil pays out forward when the bait is farther than the snapshot
        // and turns back at half speed otherwise.
        if (!mouseDown)
        {
            if (currentDistance > oldDistance)
            {
                coil.Rotate(new Vector3(forward, 0, 0));
            }
            else
            {
                coil.Rotate(new Vector3(-forward / 2, 0, 0));
            }
        }
        // oldDistance refreshes when the counter passes 60, that is every 61 fixed steps, so every
        // near or far test compares against a lagging snapshot.
        oldTimeCount++;
        if (oldTimeCount > 60)
        {
            oldTimeCount = 0;
            oldDistance = currentDistance;
        }
        if (mouseDown)
        {
            if (fishCaught)
            {
                // With a fish hooked, reel power grows by 5 per second while the bait is farther
                // than the snapshot and the coil turns back slowly; otherwise handle and coil turn
                // forward. Without a fish, line going out resets reel power to base.
                if (currentDistance > oldDistance)
                {
                    // bait far
                    reelPower += 5 * Time.deltaTime;
                    coil.Rotate(-forward / 10, 0, 0);
                }
                else
                {
                    // bait close
                    reelHand.Rotate(forward / 2, 0, 0);
                    coil.Rotate(forward, 0, 0);
                }
            }
            else
            {
                if (currentDistance > oldDistance)
                {
                    // bait far (release)
                    reelPower = reelPowerFix;
                }
                coil.Rotate(forward, 0, 0);
                reelHand.Rotate(forward / 2, 0, 0);
            }
            // bend rod
            for (int i = 0; i < bones.Length; i++)
            {
                // With a fish, each bone turns toward the bait in its own frame with the y and z
                // components clamped and the lure is hidden; without one, bones ease to a fixed
                // slightly lowered pose and the lure shows.
                if (fishCaught)
                {
                    Vector3 relativePos = bones[i].InverseTransformDirection(bait.position - bones[i].position);
                    Vector3 angleTarget = new Vector3(relativePos.x, ClampAngle(relativePos.y, -10, 20), ClampAngle(relativePos.z, 40, 60));
                    Quaternion lookRotation = Quaternion.LookRotation(angleTarget);
                    lookRotation.SetLookRotation(angleTarget);
                    bones[i].localRotation = Quaternion.Lerp(bones[i].localRotation, lookRotation, Time.deltaTime * 15f);
                    baitDemo.GetComponent<MeshRenderer>().enabled = false;  // bait hide
                }
                else
                {
                    Vector3 newTarget = new Vector3(0, -0.2f, 4);
                    Quaternion lookRotation = Quaternion.LookRotation(newTarget);
                    bones[i].localRotation = Quaternion.Lerp(bones[i].localRotation, lookRotation, Time.deltaTime * 10f);
                    baitDemo.GetComponent<MeshRenderer>().enabled = true;   // bait show
                }
            }
            if (currentDistance < oldDistance)
            {
                if (!rodSound.isPlaying)
                    rodSound.Play();
            }
            else
            {
                rodSound.Stop();
            }
        }
        else
        {
            // When released, extra reel power drains by 0.5 per fixed step while above base, and
            // bones are aimed from tip to base at rodTarget in world space.
            if (reelPower > reelPowerFix)
                reelPower -= 0.5f;
            for (int i = bones.Length - 1; i >= 0; i--)
            {
                var relativePos = rodTarget.position - bones[i].position;
                Quaternion lookRotation = Quaternion.LookRotation(relativePos);
                lookRotation.SetLookRotation(relativePos);
                bones[i].rotation = Quaternion.Lerp(bones[i].rotation, lookRotation, Time.deltaTime * 20f);
            }
            rodSound.Stop();
        }
    }

    void ReturnBait()
    {
        if (fishCaught)
        {
            baitDistance = Vector3.Distance(baitTarget.position, bait.position);
            // Landing time is 5 seconds plus the fish's fishSize; the closeness radius grows as
            // the fish gets smaller, e.g. scale 0.6 gives 2.7 + 0.2 = 2.9.
            float detention = 5 + currentFish.GetComponent<FishSet>().fishSize;
            if (baitDistance < 2.7f + ((1 - currentFish.transform.localScale.x) / 2) && fishingState)
            {
                timeDetentionCount += Time.deltaTime;
                // Landing also needs the three-second throw window to be over and the button held;
                // BreakFishing resets the cast before FishCaught receives the fish.
                if (timeDetentionCount > detention && !throwEnable && mouseDown)
                {
                    BreakFishing();
                    sControl.FishCaught(currentFish.gameObject);
                    sControl.RemFish(currentFish.gameObject);
                    timeDetentionCount = 0;
                }
            }
            else
            {
                // Away from the rod the timer drains 0.025 per fixed step, so time spent holding
                // the fish close is lost slowly rather than at once.
                if (timeDetentionCount > 0)
                    timeDetentionCount -= 0.025f;
            }
        }
        else
        {
            // With nothing hooked, height is ignored; reeling the bait within 2.6 horizontally
            // ends the cast.
            baitDistance = Vector3.Distance(new Vector3(baitTarget.position.x, 0, baitTarget.position.z), new Vector3(bait.position.x, 0, bait.position.z));
            if (baitDistance < 2.6f && fishingState && !throwEnable && mouseDown)
            {
                BreakFishing();
            }
            timeDetentionCount = 0;
        }

        if (throwEnable)
        {
            timeThrow += Time.deltaTime;
            if (timeThrow > 3)
            {
                throwEnable = false;
                timeThrow = 0;
            }
        }

        // While held, the bait moves straight toward baitTarget at reelPower units per second and
        // stops within 0.25; with no fish, baitDistance here is the horizontal value.
        if (mouseDown && baitDistance > 0.250f)
        {
            Vector3 directVector = (baitTarget.position - bait.position).normalized;
            bait.GetComponent<Rigidbody>().MovePosition(bait.position + directVector * reelPower * Time.deltaTime);
        }

        Rigidbody currentRigidbody = bait.GetComponent<Rigidbody>();
        // Below y = 0 the bait gets the lure's drag, so a heavier lure, with lower drag, sinks
        // faster; above it drag is zero.
        if (bait.transform.position.y < 0)
        {
            currentRigidbody.drag = baitBuoyancy;
        }
        else
        {
            currentRigidbody.drag = 0;
        }
        baitPosition = bait.transform.position;
    }
}
