using UnityEngine;

public class LureRotate : MonoBehaviour {
	Transform myTransform ; 

	void Awake () {
		myTransform = transform;	//LureのTransformコンポーネントを取得
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 2 degrees about local Y each frame, so 180 frames per full turn.
		myTransform.Rotate (0,2,0);
	}
}
