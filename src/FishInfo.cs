/*
 * Caches the Text labels of the FishName, FishWeight and FishCost children for other code to fill.
 * Destroy removes the whole object.
 */
using UnityEngine;
using UnityEngine.UI;

public class FishInfo : MonoBehaviour
{
    internal Text fishName;
    internal Text fishWeight;
    internal Text fishCost;

    void Awake()
    {
        fishName = gameObject.transform.Find("FishName").GetComponent<Text>();
        fishWeight = gameObject.transform.Find("FishWeight").GetComponent<Text>();
        fishCost = gameObject.transform.Find("FishCost").GetComponent<Text>();
    }

    public void Destroy()
    {
        Destroy(gameObject);
    }
}
