using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// ShowAd calls the JavaScript function "ShowAd" on the host web page.
/// </summary>
public class adTest : MonoBehaviour {
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    public void ShowAd() {
        Application.ExternalCall("ShowAd");
    }
}
