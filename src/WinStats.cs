/*
 * Lets the player browse the fish caught this session and open a score submission dialog. Start
 * caches the controls, sets rodSet.winEnable while the window is open, takes SceneControl's
 * fishStat list, loads the localized strings, and calls InitView. InitView adds up the session
 * totals and shows the newest fish. setObj fills the texts and spawns that fish's model, scaled to
 * its size, and Prev and Next wrap around fishStat. The select button opens a WinSubmit child,
 * which reads totalWeight from this component.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WinStats : MonoBehaviour {

	// refs
	Button bPrev;
	Button bNext;
	Button bExit;
	Button bSelect;
	Text textTitle;
	Text textDesk;
	Text textSpec;
	Text textName;
	Text textPrice;
	GameObject demoBox;
	GameObject demoObj;

	FishesDesk fishesDesk;

	// runtime
	int curObj;
	/// <summary>
	/// totalWeight is the sum of fishWeight over fishStat, and WinSubmit submits it as the score.
	/// totalCost is the sum of weight times unit price.
	/// </summary>
	internal float totalWeight;
	internal float totalCost;

	SceneControl sControl;
	List<SceneControl.FishData> fishStat;

	// lang
	string langTitle;
	string langNoStats;
	string langClickSubmit;
	string langDescription;
	string langCurrentFish;
	string langFishWeight;
	string langSessionFishes;
	string langSessionWeight;
	string langSessionCost;
	string langCost;



	void Start () {
		bPrev = gameObject.transform.Find("BPrev").GetComponent<Button>();
		bNext = gameObject.transform.Find("BNext").GetComponent<Button>();
		bExit = gameObject.transform.Find("BExit").GetComponent<Button>();
		bSelect = gameObject.transform.Find("Viewer/BSelect").GetComponent<Button>();
		textTitle = gameObject.transform.Find("TextTitle").GetComponent<Text>();
		textDesk = gameObject.transform.Find("TextDesk").GetComponent<Text>();
		textSpec = gameObject.transform.Find("TextSpec").GetComponent<Text>();
		textName = gameObject.transform.Find("TextName").GetComponent<Text>();
		textPrice = gameObject.transform.Find("TextPrice").GetComponent<Text>();
		demoBox = gameObject.transform.Find("DemoView/Box").gameObject;

		bPrev.onClick.AddListener(BPrevClick);
		bNext.onClick.AddListener(BNextClick);
		bExit.onClick.AddListener(BExitClick);
		bSelect.onClick.AddListener(BSelectClick);

		sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();

		sControl.rodSet.winEnable = true;	// disable touching hooks
		// Lists are reference types, so this refers to the same list object as
		// SceneControl.fishStat, not a copy.
		fishStat = sControl.fishStat;

		SetLang();
		textTitle.text = langTitle;
		InitView();
	}



	void SetLang() {
		var text = sControl.gameApi.Lang_GetText();
		
		langTitle = text.winStats[0];
		langNoStats = text.winStats[1];
		langClickSubmit = text.winStats[2];
		langDescription = text.winStats[3];
		langCurrentFish = text.winStats[4];
		langFishWeight = text.winStats[5];
		langSessionFishes = text.winStats[6];
		langSessionWeight = text.winStats[7];
		langSessionCost = text.winStats[8];
		langCost = text.winStats[9];
	}



	void InitView() {
		if (fishesDesk == null) {
			fishesDesk =  new FishesDesk();
		}

		// The totals use +=, so they depend on starting at zero; InitView runs only from Start.
		// For example, a 1.5 fish at price 4 adds 6.00 to totalCost.
		foreach (SceneControl.FishData fd in fishStat) {
			totalWeight += fd.fishWeight;
			totalCost += (fd.fishWeight * fishesDesk.fishes[fd.fishIndex].price);
		}

		// Starts on the newest fish, so browsing steps from it; with an empty list this is -1,
		// which setObj returns on before indexing.
		curObj = fishStat.Count - 1;
		setObj(curObj);
	}

	
	
	void setObj(int indexOfFish) {

		// The fields are cleared first, so an empty session leaves them blank instead of showing
		// stale text.
		textDesk.text = string.Empty;
		textSpec.text = string.Empty;
		textName.text = string.Empty;
		textPrice.text = string.Empty;

		if (fishStat.Count < 1) {
			bSelect.GetComponentInChildren<Text>().text = langNoStats;
			// Disabling the Button component stops clicks, so an empty session cannot open the
			// submit dialog.
			bSelect.enabled = false;
			return;
		}

		bSelect.GetComponentInChildren<Text>().text = langClickSubmit;
		bSelect.enabled = true;

		// The previous model is removed only when there is a fish to show.
		if (demoObj != null) {
			Destroy(demoObj);
		}

		string demoModel = fishesDesk.fishes[fishStat[indexOfFish].fishIndex].demoModel;
		string description = langDescription + "\n\n" + fishesDesk.fishes[fishStat[indexOfFish].fishIndex].description;
		// Lists the current fish's weight, then the session's fish count, total weight and total
		// cost, with weights and cost to two decimals.
		string specification = langCurrentFish + "\n\n" +
			langFishWeight + "\n" + fishStat[indexOfFish].fishWeight.ToString("0.00") + "\n\n\n" +
			langSessionFishes + "\n" + fishStat.Count + "\n" +
			langSessionWeight + "\n" + totalWeight.ToString("0.00") + "\n" +
			langSessionCost + "\n" + totalCost.ToString("0.00");
		string name = fishesDesk.fishes[fishStat[indexOfFish].fishIndex].name;
		// A fish's cost is its weight times its species' unit price; for example 2.0 at 3.5 shows
		// "7.00".
		string cost = langCost + " " + (fishStat[indexOfFish].fishWeight * fishesDesk.fishes[fishStat[indexOfFish].fishIndex].price).ToString("0.00");
		textDesk.text = description;
		textSpec.text = specification;
		textName.text = name;
		textPrice.text = cost;

		demoObj = Instantiate(Resources.Load(demoModel)) as GameObject;
		demoObj.transform.position = new Vector3(0f, -0.35f, 0f);
		// Each axis uses the same fishSize, so the model keeps its proportions while showing the
		// size of the catch.
		demoObj.transform.localScale = new Vector3(
			fishStat[indexOfFish].fishSize, 
			fishStat[indexOfFish].fishSize, 
			fishStat[indexOfFish].fishSize);
		demoObj.transform.localRotation = Quaternion.Euler(-90, 0, 0);
		// With false, the position, scale and rotation already set become local values relative to
		// demoBox.
		demoObj.transform.SetParent(demoBox.transform, false);

	}

	
	
	void BSelectClick() {

		GameObject submit = Instantiate(Resources.Load("Gui/WinSubmit")) as GameObject;
		submit.transform.SetParent(transform, false);
		// WinSubmit is added at runtime to the loaded prefab and parented under this window, so
		// its GetComponentInParent finds this WinStats.
		submit.AddComponent<WinSubmit>();
		submit.name = "WinSubmit";
		sControl.gameApi.Sound_Play("Sound/sClick");
	}



	/// <summary>
	/// With an empty list, curObj goes from -1 to -2 and wraps back to -1 (Count - 1); setObj then
	/// returns before indexing.
	/// </summary>
	void BPrevClick() {
		curObj--;
		if (curObj < 0) {
			curObj = fishStat.Count - 1;
		}
		setObj(curObj);
		sControl.gameApi.Sound_Play("Sound/sClick");
	}



	void BNextClick() {
		curObj++;
		// With an empty list, 0 is greater than -1, so curObj resets to 0 and setObj returns
		// early.
		if (curObj > (fishStat.Count - 1)) {
			curObj = 0;
		}
		setObj(curObj);
		sControl.gameApi.Sound_Play("Sound/sClick");
	}



	void BExitClick() {
		Destroy(gameObject);
		sControl.gameApi.Sound_Play("Sound/sClick");
	}



	void OnDestroy() {
		sControl.rodSet.winEnable = false;
	}
}
