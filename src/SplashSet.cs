/*
 * Turns this object every frame to face the boat held by the scene's SceneControl, keeping world
 * up as its up axis.
 */
using UnityEngine;


public class SplashSet : MonoBehaviour {
	Transform viewVector;
	SceneControl sControl;
	Transform myTransform;

	void Awake(){
		myTransform = this.transform;
	}
	void Start () {
		sControl = GameObject.Find ("SceneControl").GetComponent<SceneControl> ();
	}

	// Update is called once per frame
	void Update () {
		// Read anew each frame, so a replaced boat is still followed.
		viewVector=sControl.boat.transform;
		
		myTransform.LookAt(viewVector.position, Vector3.up);
	}
	public void OnDestroy(){
		Destroy (gameObject);
	}
}
