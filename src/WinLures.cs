/*
 * Lure selection window. It works like the boat window: it reads widgets and localized text on
 * Start, shows the saved lure and wires the select button to either equip or buy. A WinBuy child
 * calls RefreshData or SetAdObj through SendMessage. It differs in listing each entry of the
 * lure's specification and in how it equips: it stops fishing and calls rodSet.SetBait rather than
 * rebuilding the boat. It also holds rodSet.winEnable true while open.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinLures : MonoBehaviour
{
    Button bPrev, bNext, bExit, bSelect;
    Text textTitle, textDesk, textSpec, textName, textPrice, textBSelect;
    GameObject demoBox, demoObj;
    LuresDesk luresDesk;
    SceneControl sControl;
    int curObj;

    private string langTitle;
    private string langDescription;
    private string langForFishing;
    private string langPrice;
    private string langClickSelect;
    private string langClickBuy;

    void Start()
    {
        bPrev = gameObject.transform.Find("BPrev").GetComponent<Button>();
        bNext = gameObject.transform.Find("BNext").GetComponent<Button>();
        bExit = gameObject.transform.Find("BExit").GetComponent<Button>();
        bSelect = gameObject.transform.Find("Viewer/BSelect").GetComponent<Button>();

        textTitle = gameObject.transform.Find("TextTitle").GetComponent<Text>();
        textDesk = gameObject.transform.Find("TextDesk").GetComponent<Text>();
        textSpec = gameObject.transform.Find("TextSpec").GetComponent<Text>();
        textName = gameObject.transform.Find("TextName").GetComponent<Text>();
        textPrice = gameObject.transform.Find("TextPrice").GetComponent<Text>();
        textBSelect = bSelect.GetComponentInChildren<Text>();

        demoBox = gameObject.transform.Find("DemoView/Box").gameObject;
        bPrev.onClick.AddListener(BPrevClick);
        bNext.onClick.AddListener(BNextClick);
        bExit.onClick.AddListener(BExitClick);
        sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();
        // Cleared again in OnDestroy.
        sControl.rodSet.winEnable = true;
        SetLang();
        textTitle.text = langTitle;
        InitView();
    }

    private void SetLang()
    {
        // The order of the winLures entries must match the assignments below; index 0 is the title
        // and index 5 is the buy label.
        GameLocal.GameLang gLang = sControl.gameApi.Lang_GetText();
        langTitle = gLang.winLures[0];
        langDescription = gLang.winLures[1];
        langForFishing = gLang.winLures[2];
        langPrice = gLang.winLures[3];
        langClickSelect = gLang.winLures[4];
        langClickBuy = gLang.winLures[5];
    }

    private void InitView()
    {
        // The saved lure index is used without a range check.
        curObj = sControl.gameApi.Data_GetInt("Lure");
        SetObj(curObj);
    }

    /// <summary>
    /// Redraws the window for one lure, creating the catalogue on first use and replacing the
    /// previous preview model.
    /// </summary>
    private void SetObj(int indexOfLure)
    {
        if (luresDesk == null)
        {
            luresDesk = new LuresDesk();
        }
        if (demoObj != null) { Destroy(demoObj); }
        float currentPrice = luresDesk.lures[indexOfLure].price;
        string demoModel = luresDesk.lures[indexOfLure].demoModel;
        string description = langDescription + "\n\n" + luresDesk.lures[indexOfLure].description;
        string specification = langForFishing + "\n";
        string name = luresDesk.lures[indexOfLure].name;
        string price = langPrice + " " + currentPrice.ToString("0.00");
        // Each specification entry adds its own line under the "for fishing" heading; an empty
        // list leaves only the heading.
        foreach (string spec in luresDesk.lures[indexOfLure].specification)
        {
            specification += "\n" + spec;
        }
        textDesk.text = description;
        textSpec.text = specification;
        textName.text = name;
        textPrice.text = price;

        // Clears listeners left over from the lure shown before, so one click runs only the
        // current handler.
        bSelect.onClick.RemoveAllListeners();
        // The ownership key is "Lure" plus the index, the same key WinBuy sets on purchase. Owned
        // or ad-unlocked lures show "select", and others open the buy dialog.
        int buyed = sControl.gameApi.Data_GetInt("Lure" + indexOfLure);
        int forAd = sControl.gameApi.Ad_GetObj("Lure", indexOfLure);
        
        if ((buyed + forAd) > 0)
        {
            textPrice.gameObject.SetActive(false);
            textBSelect.text = langClickSelect;
            bSelect.onClick.AddListener(BSelectClick);
        }
        else
        {
            textPrice.gameObject.SetActive(true);
            textBSelect.text = langClickBuy;
            // The lambda captures this lure's index and price at the time it was drawn.
            bSelect.onClick.AddListener(() => BSelectClickToBuy(indexOfLure, "Lure", currentPrice));
        }
        demoObj = Instantiate(Resources.Load(demoModel)) as GameObject;
        // Unlike boats, the preview keeps the model's own position and scale under the box.
        demoObj.transform.SetParent(demoBox.transform, false);
    }

    /// <summary>
    /// Reached through SendMessage from WinBuy's ad button; it records the unlock and redraws that
    /// lure.
    /// </summary>
    internal void SetAdObj(GameAPI.AdData adData)
    {
        sControl.gameApi.Ad_SetObj(adData);
        SetObj(adData.objIndex);
    }

    /// <summary>
    /// Reached through SendMessage after a purchase: it saves the shown lure as the chosen one and
    /// reloads the view.
    /// </summary>
    public void RefreshData()
    {
        sControl.gameApi.Data_SetInt("Lure", curObj);
        InitView();
    }

    private void BSelectClick() {
        // Fishing is stopped before the bait is changed on the current rod.
        sControl.rodSet.BreakFishing();
        sControl.rodSet.SetBait(curObj);
        // Destroy is deferred to the end of the frame, so the sound and the save below still run.
        Destroy(gameObject);
        sControl.gameApi.Sound_Play("Sound/sClick");
        sControl.gameApi.Data_SetInt("Lure", curObj);
    }
    private void BSelectClickToBuy(int objIndex, string type, float price)
    {
        GameObject win_buy = Instantiate(Resources.Load("Gui/WinBuy")) as GameObject;
        win_buy.transform.SetParent(transform, false);
        win_buy.name = "WinBuy";
        WinBuy winBuy = win_buy.AddComponent<WinBuy>();
        winBuy.InitView(objIndex, type, price);
        sControl.gameApi.Sound_Play("Sound/sClick");
    }
    private void BPrevClick()
    {
        curObj--;
        // Wraps around; for example, with 5 lures, Prev from 0 goes to 4, and Next from 4 goes
        // back to 0.
        if (curObj < 0) { curObj = luresDesk.lures.Length - 1; }
        SetObj(curObj);
        sControl.gameApi.Sound_Play("Sound/sClick");
    }
    private void BNextClick()
    {
        curObj++;
        if (curObj > luresDesk.lures.Length - 1) { curObj = 0; }
        SetObj(curObj);
        sControl.gameApi.Sound_Play("Sound/sClick");
    }
    void BExitClick()
    {
        Destroy(gameObject);
        sControl.gameApi.Sound_Play("Sound/sClick");
    }
    void OnDestroy()
    {
        // Clears the flag set in Start however the window closes.
        sControl.rodSet.winEnable = false;
    }
}
