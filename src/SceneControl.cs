/*
 * Runs the fishing scene. Awake attaches the GameAPI and GameUI components, marks boat, rod and
 * lure 0 as owned, loads the saved money total and builds the boat, which in turn builds the rod.
 * Start scatters fish over fixed spawn points and counts scene starts to show an ad on every third
 * one. Each frame pushes rod readings to the HUD and switches fish and buoys by their distance
 * from the boat. SetRod gives every fish in fishArray the current RodSet, and FishCaught records
 * the catch, adds its value to the total and spawns a replacement fish.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneControl : MonoBehaviour
{
    internal GameAPI gameApi;
    internal GameUI gameUI;
    internal RodSet rodSet;
    internal GameObject boat;
    internal float totalCost;
    /// <summary>
    /// One record per caught fish, copied into fishStat by value when FishCaught adds it.
    /// </summary>
    internal struct FishData
    {
        public int fishIndex;
        public float fishSize;
        public float fishWeight;
    }
    internal List<FishData> fishStat = new List<FishData>();
    private GameObject rod;
    internal List<GameObject> buoyArray = new List<GameObject>();
    private List<GameObject> fishArray = new List<GameObject>();
    /// <summary>
    /// Candidate fish spawn positions, filled by InitDistPoint; AddFish reads it, so it must be
    /// filled before any fish is added.
    /// </summary>
    private Vector3[] fishDistPoint;

    public int fishCount = 1;
    public float fishSlipDistance = 30;
    public float buoySlipDistance = 50;
    internal string levelName = "World";

    void Awake()
    {
        // GameUI has to exist before SetBoat runs, because SetBoat and SetRod write into
        // gameUI.cursorSet.
        gameApi = gameObject.AddComponent<GameAPI>();
        gameUI = gameObject.AddComponent<GameUI>();
        gameApi.Data_SetInt("Boat0", 1);
        gameApi.Data_SetInt("Rod0", 1);
        gameApi.Data_SetInt("Lure0", 1);
        totalCost = gameApi.Data_GetFloat("Cost");
        gameUI.SetTotalCost(totalCost);
        SetBoat();
        // Turns off physics collisions between layer 0 and layer 4.
        UnityEngine.Physics.IgnoreLayerCollision(0, 4);
    }

    void Start()
    {
        // Spawn points must be filled before the AddFish loop that reads them.
        InitDistPoint();
        for (int i = 0; i < fishCount; i++)
        {
            AddFish();
        }
        gameUI.RefreshFishPoint(fishArray);
        // Start counter: after a stored 0, the first start saves 1 and the second saves 2. The
        // third start reaches 3, which shows the ad and clears the counter.
        int placeStart = gameApi.Data_GetInt("PlaceStartCount");
        placeStart++;
        if(placeStart >= 3)
        {
            gameApi.Ad_MobileShow();

            gameApi.Data_Clear("PlaceStartCount");
        }
        else
        {
            gameApi.Data_SetInt("PlaceStartCount", placeStart);
        }
    }

    /// <summary>
    /// With no boat, the boat spawns at a fixed pose. On a rebuild it takes the old boat's position
    /// and rotation, so switching boats leaves the player where they were.
    /// </summary>
    public void SetBoat()
    {
        Vector3 target = new Vector3(167, 0.5f, 127);
        Vector3 eulerAngles = new Vector3(0, 280, 0);
        if (boat != null)
        {
            target = boat.transform.position;
            eulerAngles = boat.transform.rotation.eulerAngles;
            Destroy(boat);
        }
        boat = new GameObject();
        boat.transform.position = target;
        boat.transform.rotation = Quaternion.Euler(eulerAngles);
        BoatSet boatSet = boat.AddComponent<BoatSet>();
        gameUI.cursorSet.boatCamera = boatSet.boatCamera;
        // The rod is a child of the boat, so it must be rebuilt against the new boat.
        SetRod();
    }
    /// <summary>
    /// Replaces the rod on the current boat and points every live fish and the cursor at the new
    /// RodSet. It needs boat to be set first.
    /// </summary>
    public void SetRod()
    {
        if (rod != null) { Destroy(rod); }
        rod = new GameObject();
        rod.transform.position = new Vector3(-0.155f, 0.4f, 0.975f);
        // Passing false keeps the offset above local, so the rod sits at that spot relative to the
        // boat's pose.
        rod.transform.SetParent(boat.transform, false);
        RodSet newRod = rod.AddComponent<RodSet>();
        rodSet = newRod;
        foreach(GameObject fish in fishArray) { fish.GetComponent<FishSet>().rod = newRod; }
        gameUI.cursorSet.rodSet = newRod;
    }
    public void FishCaught(GameObject fish)
    {
        FishSet fs = fish.GetComponent<FishSet>();
        FishData fData = new FishData();
        fData.fishIndex = fs.fishIndex;
        fData.fishSize = fs.fishSize;
        fData.fishWeight = fs.fishWeight;
        fishStat.Add(fData);
        // The fish's value is added to the running total, saved under "Cost" and shown on the HUD.
        // Purchases in WinBuy spend from this same total.
        float value = fs.fishCost;
        totalCost += value;
        gameApi.Data_SetFloat("Cost", totalCost);
        gameUI.SetTotalCost(totalCost);
        gameUI.AddFishInfo(fs.fishName, fs.fishWeight, value);
        // Each catch spawns one new fish, so the fish count stays at its starting size as long as
        // caught fish are taken out with RemFish.
        AddFish();
        gameUI.RefreshFishPoint(fishArray);
    }
    private void AddFish()
    {
        GameObject newFish = new GameObject();
        newFish.AddComponent<FishSet>();
        // The integer Random.Range excludes its upper bound, so the index is 0 to 24. The yaw
        // below is a whole number of degrees from 0 to 359.
        Vector3 position = fishDistPoint[Random.Range(0, fishDistPoint.Length)];
        Vector3 eulerAngles = new Vector3(0, Random.Range(0, 360), 0);
        newFish.transform.position = position;
        newFish.transform.localRotation = Quaternion.Euler(eulerAngles);
        fishArray.Add(newFish);
    }
    public void RemFish(GameObject fish)
    {
        // The fish is taken out of the list before it is destroyed, so FishState and SetRod never
        // touch it afterwards.
        fishArray.Remove(fish);
        Destroy(fish);
    }
    private void GameUIUpDate()
    {
        // Subtracting 2.3 gives the distance shown to the player. It reads 0 when the result is
        // negative or the rod is not fishing.
        float dist = rodSet.baitDistance - 2.3f;
        if (dist <= 0 || rodSet.fishingState == false) { dist = 0; }
        gameUI.setDistToFish(dist);
        // Line tension as a percentage of the rod's maximum; for example, a reelPower of 15
        // against a maxTension of 60 shows 25.
        float reel = rodSet.reelPower * 100 / rodSet.maxTension;
        gameUI.SetTension(reel);
        gameUI.caughtIndicatorActive(rodSet.fishCaught);
    }
    /// <summary>
    /// Each buoy needs a Rigidbody and a parent object. Past buoySlipDistance its drag is set to 0;
    /// within range its parent is activated if it is inactive.
    /// </summary>
    private void BuoyState()
    {
        foreach (GameObject buoy in buoyArray)
        {
            float dist = Vector3.Distance(boat.transform.position, buoy.transform.position);
            if (dist > buoySlipDistance)
            {
                buoy.GetComponent<Rigidbody>().drag = 0;
            }
            else
            {
                if (!buoy.transform.parent.gameObject.activeSelf)
                {
                    buoy.transform.parent.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Fish farther than fishSlipDistance from the boat are deactivated and closer ones are
    /// reactivated. The activeSelf checks avoid calling SetActive again on objects already in that
    /// state.
    /// </summary>
    private void FishState()
    {
        foreach (GameObject fish in fishArray)
        {
            float dist = Vector3.Distance(boat.transform.position, fish.transform.position);
            if (dist > fishSlipDistance)
            {
                if (fish.activeSelf) { fish.SetActive(false); }
            }
            else
            {
                if (!fish.activeSelf)
                {
                    fish.SetActive(true);
                }
            }
        }
    }

    void Update()
    {
        GameUIUpDate();
        FishState();
        BuoyState();
    }

    /// <summary>
    /// Fixed table of 25 spawn points; AddFish picks one of them at random.
    /// </summary>
    private void InitDistPoint()
    {
        fishDistPoint = new Vector3[25];
        fishDistPoint[0] = new Vector3(-165, -2.27f, -80.4f);
        fishDistPoint[1] = new Vector3(-217.92f, -1.69f, 13.75f);
        fishDistPoint[2] = new Vector3(-215.1f, -2.12f, 110.6f);
        fishDistPoint[3] = new Vector3(-215.1f, -2.47f, 221.6f);
        fishDistPoint[4] = new Vector3(-175, -2.33f, 170.7f);
        fishDistPoint[5] = new Vector3(-131.8f, -2.584f, 213.9f);
        fishDistPoint[6] = new Vector3(-43, -2.389f, 202.9f);
        fishDistPoint[7] = new Vector3(47.3f, -2.565f, 221);
        fishDistPoint[8] = new Vector3(102.3f, -1.93f, 204.5f);
        fishDistPoint[9] = new Vector3(178.5f, -2.48f, 220.2f);
        fishDistPoint[10] = new Vector3(220.9f, -2.6f, 153.4f);
        fishDistPoint[11] = new Vector3(183.2f, -2.024f, 110.2f);
        fishDistPoint[12] = new Vector3(214.6f, -2.53f, 56);
        fishDistPoint[13] = new Vector3(66.9f, -1.957f, 34.3f);
        fishDistPoint[14] = new Vector3(140, -1.83f, -35.9f);
        fishDistPoint[15] = new Vector3(213, -1.819f, -61);
        fishDistPoint[16] = new Vector3(72.3f, -2.321f, -94.1f);
        fishDistPoint[17] = new Vector3(159.6f, -1.731f, -130.9f);
        fishDistPoint[18] = new Vector3(215.4f, -2.101f, -166.2f);
        fishDistPoint[19] = new Vector3(161.2f, -2.504f, -195.3f);
        fishDistPoint[20] = new Vector3(90.3f, -2.62f, -216.7f);
        fishDistPoint[21] = new Vector3(6.1f, -2.47f, -222.7f);
        fishDistPoint[22] = new Vector3(-119, -2.17f, -227.95f);
        fishDistPoint[23] = new Vector3(-211.7f, -2.6f, -209);
        fishDistPoint[24] = new Vector3(-90.3f, -1.337f, -74.6f);
    }
}
