/*
 * Shows a rod shop window where the player browses rods one at a time, then equips or buys the one
 * shown. Start caches the child controls, finds SceneControl, and sets rodSet.winEnable for as
 * long as the window lives; OnDestroy clears it again. Start then loads the localized strings and
 * shows the rod saved under "Rod". Prev and Next wrap curObj around the rods array and call
 * SetObj, which rebuilds the texts, rebinds the select button and swaps the 3D demo model.
 * SetAdObj and RefreshData let other code redraw the view after ad or purchase data changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinRods : MonoBehaviour {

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
	Text textBSelect;
	GameObject demoBox;
	GameObject demoObj;

	RodsDesk rodsDesk;
	SceneControl sControl;

	// runtime
	int curObj;

	// lang
	string langTitle;
	string langDescription;
	string langSpecification;
	string langRodPower;
	string langMaxTension;
	string langPrice;
	string langClickSelect;
	string langClickBuy;



	/// <summary>
	/// The order matters: sControl must be found before SetLang reads gameApi, and SetLang must run
	/// before InitView, because SetObj joins the lang strings into every text it builds.
	/// </summary>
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
		// This label under the select button switches between the select text and the buy text,
		// depending on whether the rod is available.
		textBSelect = bSelect.GetComponentInChildren<Text>();
		demoBox = gameObject.transform.Find("DemoView/Box").gameObject;

		bPrev.onClick.AddListener(BPrevClick);
		bNext.onClick.AddListener(BNextClick);
		bExit.onClick.AddListener(BExitClick);

		sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();

		sControl.rodSet.winEnable = true;	// disable touching hooks

		SetLang();
		textTitle.text = langTitle;
		InitView();
	}



	void SetLang() {
		var text = sControl.gameApi.Lang_GetText();

		// Expects winRods to hold at least eight entries, read by fixed position in this order.
		langTitle = text.winRods[0];
		langDescription = text.winRods[1];
		langSpecification = text.winRods[2];
		langRodPower = text.winRods[3];
		langMaxTension = text.winRods[4];
		langPrice = text.winRods[5];
		langClickSelect = text.winRods[6];
		langClickBuy = text.winRods[7];
	}



	void InitView() {
		
		// The browser opens on the rod that is currently equipped, read from saved data.
		curObj = sControl.gameApi.Data_GetInt("Rod");
		SetObj(curObj);
	}



	void SetObj(int indexOfRod) {

		// rodsDesk is created once on the first SetObj and kept. BPrevClick and BNextClick read
		// rodsDesk.rods.Length, so they depend on Start having already called SetObj.
		if (rodsDesk == null) {
			rodsDesk =  new RodsDesk();
		}

		// Removes the previous rod's model so that only one model sits in demoBox.
		if (demoObj != null) {
			Destroy(demoObj);
		}

		float currentPrice = rodsDesk.rods[indexOfRod].price;
		string demoModel = rodsDesk.rods[indexOfRod].demoModel;
		string description = langDescription + "\n\n" + rodsDesk.rods[indexOfRod].description;
		string specification = langSpecification + "\n\n" + langRodPower + "\n" + rodsDesk.rods[indexOfRod].reelPower + "\n\n" + langMaxTension + "\n" + rodsDesk.rods[indexOfRod].maxTension;
		string name = rodsDesk.rods[indexOfRod].name;
		// The price uses two decimals, so a price of 12.5 shows as "12.50".
		string price = langPrice + " " + currentPrice.ToString("0.00");

		textDesk.text = description;
		textSpec.text = specification;
		textName.text = name;
		textPrice.text = price;

		// The select button is rebound on every redraw. Without this clearing, handlers from rods
		// viewed earlier would pile up, and one click could both equip one rod and open a purchase
		// for another.
		bSelect.onClick.RemoveAllListeners();

		int userObj = sControl.gameApi.Data_GetInt("Rod" + indexOfRod);
		int adObj = sControl.gameApi.Ad_GetObj("Rod", indexOfRod);

		// A rod is available when it is owned (saved under "Rod" plus the index) or granted by an
		// ad. For example, 0 owned plus 1 from an ad gives 1, so it shows as selectable and the
		// price is hidden.
		if ((userObj + adObj) > 0) {
			textPrice.gameObject.SetActive(false);
			textBSelect.text = langClickSelect;
			bSelect.onClick.AddListener(BSelectClick);
		} else {
			textPrice.gameObject.SetActive(true);
			textBSelect.text = langClickBuy;
			// The lambda captures indexOfRod and currentPrice at bind time, so the buy window gets
			// the rod that was on screen when the button was bound.
			bSelect.onClick.AddListener(()=>BSelectClickToBuy(indexOfRod, "Rod", currentPrice));
		}

		demoObj = Instantiate(Resources.Load(demoModel)) as GameObject;
		// The position is set while the model has no parent. SetParent with false then keeps it as
		// the local position under demoBox.
		demoObj.transform.position = new Vector3(0f, -1.65f, 0f);
		demoObj.transform.SetParent(demoBox.transform, false);

	}



	/// <summary>
	/// Equipping saves curObj as the new "Rod" and breaks off any current fishing before
	/// SceneControl.SetRod applies the rod. After that the window closes.
	/// </summary>
	void BSelectClick() {
		sControl.gameApi.Sound_Play("Sound/sClick");
		sControl.gameApi.Data_SetInt("Rod", curObj);
		sControl.rodSet.BreakFishing();
		sControl.SetRod();
		Destroy(gameObject);
	}



	void BSelectClickToBuy(int objIndex, string type, float price) {
		// WinBuy is parented under this window, so closing the window also removes any open
		// purchase dialog.
		GameObject win = Instantiate(Resources.Load("Gui/WinBuy")) as GameObject;
		win.transform.SetParent(transform, false);
		win.name = "WinBuy";
		WinBuy winBuy = win.AddComponent<WinBuy>();
		winBuy.InitView(objIndex, type, price);
		sControl.gameApi.Sound_Play("Sound/sClick");
	}



	/// <summary>
	/// Stepping back from index 0 wraps to the last rod; with 5 rods it goes to 4.
	/// </summary>
	void BPrevClick() {
		curObj--;
		if (curObj < 0) {
			curObj = rodsDesk.rods.Length - 1;
		}
		SetObj(curObj);
		sControl.gameApi.Sound_Play("Sound/sClick");
	}



	void BNextClick() {
		curObj++;
		if (curObj > (rodsDesk.rods.Length - 1)) {
			curObj = 0;
		}
		SetObj(curObj);
		sControl.gameApi.Sound_Play("Sound/sClick");
	}



	/// <summary>
	/// Destroy takes effect at the end of the frame, so the sound call after it still runs.
	/// </summary>
	void BExitClick() {
		Destroy(gameObject);
		sControl.gameApi.Sound_Play("Sound/sClick");
	}



	/// <summary>
	/// Stores the ad grant, then redraws that rod so the select button switches from buy to select.
	/// </summary>
	internal void SetAdObj(GameAPI.AdData adData) {
		sControl.gameApi.Ad_SetObj(adData);
		SetObj(adData.objIndex);
	}



	/// <summary>
	/// Saves the viewed rod as equipped. InitView then reads that value back, so the view stays on
	/// the same rod and redraws its state.
	/// </summary>
	public void RefreshData() {
		sControl.gameApi.Data_SetInt("Rod", curObj);
		InitView();
	}



	void OnDestroy() {
		sControl.rodSet.winEnable = false;
	}
}
