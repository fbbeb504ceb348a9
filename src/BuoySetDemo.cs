/*
 * Runs the same per-frame lift and drag loop as BuoySet, without scene registration or terrain
 * handling. Awake sets the lowered center of mass.
 */
using UnityEngine;

public class BuoySetDemo : MonoBehaviour
{
    Rigidbody rBody;
    Transform myTransform;
    float speed = 1.5f;
    float buoyancy = 40f;

    void Awake()
    {
        rBody = gameObject.GetComponent<Rigidbody>();
        myTransform = transform;
        rBody.centerOfMass = new Vector3(0, -1f, 0);
    }

    void Update()
    {
        Buoyancy();
    }

    void Buoyancy()
    {
        rBody.MovePosition(myTransform.position + Vector3.up * speed * Time.deltaTime);

        if (myTransform.position.y > 0.0f)
        {
            if (rBody.drag > 0.0f)
            {
                // Drag is reset to 2.5 only when it is positive, so a drag of zero stays zero.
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
