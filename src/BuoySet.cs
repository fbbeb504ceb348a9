/*
 * Floats a buoy. It registers itself in SceneControl's buoyArray, lifts itself each frame, and
 * raises drag while under the surface. Touching the object named Terrain deactivates the parent.
 * When it is enabled again, it gets an upward impulse and a splash.
 */
using UnityEngine;

public class BuoySet : MonoBehaviour
{
    SceneControl sControl;
    Rigidbody rBody;
    GameObject splash;
    Transform myTransform;
    public float buoySlipDistance = 70;
    public Vector3 centerOfMass = new Vector3(0, -1f, 0);
    float speed = 1.5f;
    float buoyancy = 40f;
    bool buoyReady = true;
    internal bool inTerrain;

    void Awake()
    {
        rBody = gameObject.GetComponent<Rigidbody>();
        myTransform = transform;
    }

    void Start()
    {
        sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();
        rBody.centerOfMass = centerOfMass;
        sControl.buoyArray.Add(gameObject);
        splash = Resources.Load("SplashFish3") as GameObject;

    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Terrain")
        {
            buoyReady = false;
            myTransform.parent.gameObject.SetActive(false);
        }
    }

    void OnEnable()
    {
        // OnEnable first runs after Awake and before Start. rBody is already set then, and
        // buoyReady starts true, so no splash is attempted before the prefab is loaded.
        rBody.centerOfMass = centerOfMass;
        rBody.AddForce(Vector3.up * 80, ForceMode.Impulse);

        if (!buoyReady)
        {
            GameObject spashFish = Instantiate(splash, new Vector3(myTransform.position.x, -0.5f, myTransform.position.z), myTransform.rotation);
            spashFish.transform.localScale = new Vector3(3, 3, 3);
            buoyReady = true;
        }
    }

    void Update()
    {
        Buoyancy();
    }

    void Buoyancy()
    {
        // The buoy is lifted 1.5 units per second.
        rBody.MovePosition(myTransform.position + Vector3.up * speed * Time.deltaTime);

        if (myTransform.position.y > 0.0f)
        {
            if (rBody.drag > 0.0f)
            {
                // Above the surface, any positive drag drops to 2.5. Underwater, drag grows by
                // 0.15 per frame, so it climbs from 2.5 to 40 in about 250 frames.
                rBody.drag = 2.5f;
            }
        }
        else
        {
            if (rBody.drag < buoyancy)
            {
                rBody.drag += 0.15f;
            }
        }
    }
}
