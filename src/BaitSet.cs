/*
 * Spawns splash effects for a bait object as it passes the water surface. Each frame, while the
 * bait's height is above -0.3 and at most 0 and no fish is caught, splash prefabs are placed at
 * height -0.3 under it. A trigger contact with the object named Ocean, more than 2.5 units from
 * the boat, adds one fish splash at the bait's position. Start fetches the scene references that
 * Update relies on.
 */
using UnityEngine;

public class BaitSet : MonoBehaviour {
    public string[] forFish;
    float splashCount = 0;
    GameObject splashRipple;
    GameObject splashFish;
    Transform boat;
    RodSet rodSet;
    SceneControl sControl;
    GameObject firstSplash;

	// Use this for initialization
	void Start () {
        sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();
        boat = sControl.boat.transform;
        rodSet = sControl.rodSet;
        splashRipple = Resources.Load("SplashRipple") as GameObject;
        splashFish = Resources.Load("SplashFish") as GameObject;    
	}
	// Update is called once per frame
	void Update () {
        ControlSplash();
	}

    private void ControlSplash()
    {
        if (transform.position.y > -0.3f)
        {
            if (transform.position.y <= 0 && !rodSet.fishCaught)
            {
                // firstSplash holds the fish splash while it exists, and the ripple below spawns
                // only when it is gone.
                if (rodSet.throwEnable && !firstSplash)
                {
                    firstSplash = Instantiate(splashFish, new Vector3(transform.position.x, -0.3f, transform.position.z), transform.rotation);
                }

                if (splashCount == 0 && !firstSplash)
                {
                    Instantiate(splashRipple, new Vector3(transform.position.x, -0.3f, transform.position.z), transform.rotation);
                }

                // splashCount is a timer in seconds. Once it passes 0.25 it returns to 0, so the
                // next frame spawns another ripple.
                splashCount += 1 * Time.deltaTime;
                if (splashCount > 0.25)
                {
                    splashCount = 0;
                }
            }
        }
    }
    void OnTriggerEnter(Collider collider)
    {
        float distBoat = Vector3.Distance(boat.position, transform.position);

        if (collider.gameObject.name == "Ocean" && distBoat > 2.5f)
        {
            Instantiate(splashFish, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
        }
        print(collider.gameObject.name);
    }
}
