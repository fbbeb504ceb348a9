/*
 * Shows the score submission dialog, opened as a child of the stats window. Start caches the
 * controls, finds SceneControl and the parent WinStats, applies the localized labels, then shows
 * totalWeight and fills the placeholder with any saved player name. Submit saves the chosen name,
 * sends it with totalWeight through Net_SubmitScore, and closes the parent window along with this
 * dialog. Cancel and Exit close only this dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinSubmit : MonoBehaviour {

	// refs
	Button bCancel;
	Button bSubmit;
	Button bExit;
	Text textTitle;
	Text textSubmitScore;
	Text textSubmitName;
	Text textSubmitHolder;

	SceneControl sControl;
	WinStats winStats;

	// lang
	string langTitle;
	string langPlayerName;
	string langTotalWeight;
	string langEnterName;
	string langCancel;
	string langSubmit;



	void Start() {
		bCancel = gameObject.transform.Find("BCancel").GetComponent<Button>();
		bSubmit = gameObject.transform.Find("BSubmit").GetComponent<Button>();
		bExit = gameObject.transform.Find("BExit").GetComponent<Button>();
		textTitle = gameObject.transform.Find("TextTitle").GetComponent<Text>();
		textSubmitScore = gameObject.transform.Find("TextSubmitScore").GetComponent<Text>();
		textSubmitName = gameObject.transform.Find("TextSubmitName/Text").GetComponent<Text>();
		textSubmitHolder = gameObject.transform.Find("TextSubmitName/Placeholder").GetComponent<Text>();

		bCancel.onClick.AddListener(BCancelClick);
		bSubmit.onClick.AddListener(BSubmitClick);
		bExit.onClick.AddListener(BExitClick);

		sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();

		// This object must sit under a WinStats. InitView and BSubmitClick both read totalWeight
		// through this reference.
		winStats = GetComponentInParent<WinStats>();

		SetLang();
		textTitle.text = langTitle;
		bCancel.GetComponentInChildren<Text>().text = langCancel;
		bSubmit.GetComponentInChildren<Text>().text = langSubmit;
		textSubmitHolder.text = langEnterName;
		gameObject.transform.Find("TScore").GetComponent<Text>().text = langTotalWeight;
		gameObject.transform.Find("TPlayerName").GetComponent<Text>().text = langPlayerName;

		InitView();
	}



	void SetLang() {
		var text = sControl.gameApi.Lang_GetText();
		
		langTitle = text.winSubmit[0];
		langPlayerName = text.winSubmit[1];
		langTotalWeight = text.winSubmit[2];
		langEnterName = text.winSubmit[3];
		langCancel = text.winSubmit[4];
		langSubmit = text.winSubmit[5];
	}



	void InitView() {
		textSubmitScore.text = winStats.totalWeight.ToString("0.00");
		string sname = sControl.gameApi.Data_GetStr("PlayerName");
		// The saved name goes into the placeholder rather than the typed text, so Submit can fall
		// back to it when the input is left empty.
		if (sname != string.Empty) {
			textSubmitHolder.text = sname;
		}
	}


	
	void BCancelClick() {
		Destroy(gameObject);
		sControl.gameApi.Sound_Play("Sound/sClick");
	}
	
	
	
	void BSubmitClick() {

		// Typed text wins; otherwise the placeholder is used. With nothing typed and no saved
		// name, the placeholder still holds langEnterName, which the check below rejects, so
		// nothing is sent.
		string sname = textSubmitName.text;
		if (sname == string.Empty) {
			sname = textSubmitHolder.text;
		}

		if (sname != string.Empty && sname != " " && sname != langEnterName) {			
			sControl.gameApi.Data_SetStr("PlayerName", sname);
			sControl.gameApi.Net_SubmitScore(sname, winStats.totalWeight);

		}

		// Destroying the parent removes WinStats and this child together. WinStats.OnDestroy then
		// clears rodSet.winEnable.
		Destroy(gameObject.transform.parent.gameObject);
		sControl.gameApi.Sound_Play("Sound/sClick");

	}
	
	
	
	void BExitClick() {
		Destroy(gameObject);
		sControl.gameApi.Sound_Play("Sound/sClick");
	}
	
	
	
	void OnDestroy() {
	}
}
