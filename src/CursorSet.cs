/*
 * While the mouse drags over this object's collider, casts a ray from the boat camera through the
 * cursor up to 50 units and stores the hit point. Drags are ignored once rodSet.winEnable is set.
 * Start finds the object named "Boat", which BoatSet assigns in Awake.
 */
using UnityEngine;

public class CursorSet : MonoBehaviour
{
    Transform boat;
    Camera boatCamera;
    Vector3 point;
    RodSet rodSet;
    float distThrow = 50;

    void Start()
    {
        boat = GameObject.Find("Boat").transform;
        boatCamera = boat.GetComponentInChildren<Camera>();
        rodSet = boat.GetComponentInChildren<RodSet>();
    }

    void Update()
    {
    }

    void OnMouseDown()
    {

    }

    void OnMouseUp()
    {
        // Check win boat
        if (rodSet.winEnable) return;
    }

    void OnMouseDrag()
    {
        // Check win boat
        if (rodSet.winEnable) return;

        RaycastHit hit;
        Ray ray = boatCamera.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray, out hit, distThrow))
        {
            point = hit.point;

            if (hit.transform.name == "OceanSurface")
            {
            }
        }
    }
}
