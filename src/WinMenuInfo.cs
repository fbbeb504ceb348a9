/*
 * Looks up the child buttons and text fields of a menu window by their child names when the
 * component wakes, and keeps them in internal fields so other scripts can set their text and
 * listeners.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinMenuInfo : MonoBehaviour {

	// refs
	internal Button bExit;
	internal Button bOk;
	internal Button bAddHelp;
	internal Text textTitle;
	internal Text textName;
	internal Text textScore;
	internal Text textDesk;

	void Awake() {
		bOk = gameObject.transform.Find("BOk").GetComponent<Button>();
		bExit = gameObject.transform.Find("BExit").GetComponent<Button>();
		bAddHelp = gameObject.transform.Find("BAddHelp").GetComponent<Button>();
		textTitle = gameObject.transform.Find("TextTitle").GetComponent<Text>();
		textName = gameObject.transform.Find("TextName").GetComponent<Text>();
		textScore = gameObject.transform.Find("TextScore").GetComponent<Text>();
		textDesk = gameObject.transform.Find("TextDesk").GetComponent<Text>();	
	}		
}
