/*
 * Casts toward a dragged cursor: while the mouse is held, it raycasts from the boat camera through
 * the cursor's screen position and keeps the last hit, and on release it passes that point to the
 * rod's Throw, unless the rod's winEnable is set.
 */
using UnityEngine;

public class CursorGuiSet : MonoBehaviour
{
    internal Camera boatCamera;
    internal RodSet rodSet;

    float distThrow = 25;
    Vector3 point;

    DragUI dragUI;
    bool startDrag;

    Transform myTransform;

    SceneControl sControl;

    // Use this for initialization
    void Awake()
    {
        myTransform = transform;
    }
    void Start()
    {
        dragUI = gameObject.AddComponent<DragUI>();
        dragUI.ParentRT = transform.parent.GetComponent<RectTransform>();
        dragUI.MyRect = gameObject.GetComponent<RectTransform>();
    }

    // Update is called once per frame
    void Update()
    {
        checkMouseState();
    }
    void checkMouseState()
    {
        if (!boatCamera)
        {
            return;
        }
        if (dragUI.mouseDown)
        {
            if (rodSet.winEnable)
            {
                return;
            }
            startDrag = true;

            // The cursor's world position is passed as a screen point, and a miss within distThrow
            // leaves the previously stored point unchanged.
            Ray ray = boatCamera.ScreenPointToRay(myTransform.position);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit, distThrow))
            {
                point = hit.point;
            }
        }
        else
        {
            if (rodSet.winEnable)
            {
                return;
            }
            if (startDrag)
            {
                rodSet.Throw(point);
                startDrag = false;
            }

        }
    }

}
