using UnityEngine;

public class testPhisicAnim : MonoBehaviour {

    // Use this for initialization
    void Start () {
        Rigidbody rBody = GetComponent<Rigidbody>();
        // Lowering the centre of mass one unit below the pivot helps keep the body upright.
        rBody.centerOfMass = new Vector3(0, -1f, 0);
    }
	
	// Update is called once per frame
	void Update () {
	    
	}
}
