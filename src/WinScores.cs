/*
 * Shows a leaderboard window. Start caches its controls, finds SceneControl, and sets
 * rodSet.winEnable while the window is open; OnDestroy clears it again. It applies the localized
 * labels, then passes the name and score text fields to gameApi.Net_GetScores to fill in. The
 * all-scores button closes the window and opens the scores site.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinScores : MonoBehaviour {

	// refs
	Button bAllScores;
	Button bExit;
	Text textName;
	Text textScore;
	Text textTitle;

	SceneControl sControl;

	// runtime
	int curObj;

	// lang
	string langTitle;
	string langAllScores;



	void Start () {
		bAllScores = gameObject.transform.Find("BAllScores").GetComponent<Button>();
		bExit = gameObject.transform.Find("BExit").GetComponent<Button>();
		textName = gameObject.transform.Find("TextName").GetComponent<Text>();
		textScore = gameObject.transform.Find("TextScore").GetComponent<Text>();
		textTitle = gameObject.transform.Find("TextTitle").GetComponent<Text>();

		bExit.onClick.AddListener(BExitClick);
		bAllScores.onClick.AddListener(BAllScoresClick);

		sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();
		sControl.rodSet.winEnable = true;	// disable touching hooks

		SetLang();
		textTitle.text = langTitle;
		bAllScores.GetComponentInChildren<Text>().text = langAllScores;
		InitView();
	}



	void SetLang() {
		var text = sControl.gameApi.Lang_GetText();

		// Expects winScores to hold at least two entries.
		langTitle = text.winScores[0];
		langAllScores = text.winScores[1];
	}



	void InitView() {		
		// The Text components themselves are handed to the network call, which fills in the name
		// and score columns.
		sControl.gameApi.Net_GetScores(textName, textScore);
	}



	void BAllScoresClick() {
		Destroy(gameObject);
		sControl.gameApi.Sound_Play("Sound/sClick");
		sControl.gameApi.Net_GoScoresSite();
	}



	void BExitClick() {
		Destroy(gameObject);
		sControl.gameApi.Sound_Play("Sound/sClick");
	}



	void OnDestroy() {
		sControl.rodSet.winEnable = false;
	}
}
