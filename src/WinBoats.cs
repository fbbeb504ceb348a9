/*
 * Boat selection window. Start finds its child widgets by path, sets rodSet.winEnable, which
 * OnDestroy clears, loads localized strings and shows the saved boat. SetObj fills the texts,
 * rebuilds the preview model and wires the select button either to equip the boat or to open a
 * WinBuy dialog. The dialog is a child of this window and calls back through SendMessage:
 * RefreshData after a purchase, SetAdObj after an ad unlock. Prev and Next step through the
 * catalogue in a loop.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinBoats : MonoBehaviour
{
    Button bPrev, bNext, bExit, bSelect;
    Text textTitle, textDesk, textSpec, textName, textPrice, textBSelect;
    GameObject demoBox, demoObj;
    BoatsDesk boatsDesk;
    SceneControl sControl;
    /// <summary>
    /// Index of the boat currently shown, also used as the saved choice on select or purchase.
    /// </summary>
    int curObj;

    private string langTitle;
    private string langDescription;
    private string langSpecification;
    private string langBoatSpeed;
    private string langBoatWeight;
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
        sControl.rodSet.winEnable = true;
        SetLang();
        textTitle.text = langTitle;
        InitView();
    }

    private void SetLang()
    {
        // The order of the winBoats entries must match the assignments below; index 0 is the title
        // and index 7 is the buy label.
        GameLocal.GameLang gLang = sControl.gameApi.Lang_GetText();
        langTitle = gLang.winBoats[0];
        langDescription = gLang.winBoats[1];
        langSpecification = gLang.winBoats[2];
        langBoatSpeed = gLang.winBoats[3];
        langBoatWeight = gLang.winBoats[4];
        langPrice = gLang.winBoats[5];
        langClickSelect = gLang.winBoats[6];
        langClickBuy = gLang.winBoats[7];
    }

    private void InitView()
    {
        // The saved boat index is used as given, with no range check, to index the catalogue in
        // SetObj.
        curObj = sControl.gameApi.Data_GetInt("Boat");
        SetObj(curObj);
    }

    /// <summary>
    /// Redraws the window for one boat. The catalogue is created on first use and any previous
    /// preview is destroyed, so only one model sits in the box.
    /// </summary>
    private void SetObj(int indexOfBoat)
    {
        if (boatsDesk == null) { boatsDesk = new BoatsDesk(); }
        if (demoObj != null) { Destroy(demoObj); }
        float currentPrice = boatsDesk.boats[indexOfBoat].price;
        string demoModel = boatsDesk.boats[indexOfBoat].demoModel;
        string description = langDescription + "\n\n" + boatsDesk.boats[indexOfBoat].description;
        string specification = langSpecification + "\n\n" + langBoatSpeed
            + "\n" + boatsDesk.boats[indexOfBoat].boatSpeed + "\n\n" + langBoatWeight + "\n" + boatsDesk.boats[indexOfBoat].weight;
        string name = boatsDesk.boats[indexOfBoat].name;
        string price = langPrice + " " + currentPrice.ToString("0.00");
        textDesk.text = description;
        textSpec.text = specification;
        textName.text = name;
        textPrice.text = price;

        // Old handlers are removed first; without this, one click would run the handlers left over
        // from every boat shown before.
        bSelect.onClick.RemoveAllListeners();
        // Ownership is checked through the key "Boat" plus the index, for example "Boat2", the
        // same key WinBuy sets on purchase. A boat counts as available if this value plus the
        // ad-unlock value is above zero.
        int buyed = sControl.gameApi.Data_GetInt("Boat" + indexOfBoat);
        int forAd = sControl.gameApi.Ad_GetObj("Boat", indexOfBoat);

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
            // The lambda captures this boat's index and price, so the dialog opens for the boat
            // shown at the time of the click.
            bSelect.onClick.AddListener(() => BSelectClickToBuy(indexOfBoat, "Boat", currentPrice));
        }
        demoObj = Instantiate(Resources.Load(demoModel)) as GameObject;
        // Boat 0 sits lower in the preview than the others.
        if (indexOfBoat == 0)
        {
            demoObj.transform.position = new Vector3(0, -1.4f, 0);
        }
        else
        {
            demoObj.transform.position = new Vector3(0, -1.2f, 0);
        }
        demoObj.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        // Passing false makes the position and scale above local to the preview box.
        demoObj.transform.SetParent(demoBox.transform, false);
        demoBox.transform.localPosition = new Vector3(0, 1, 2);
    }

    /// <summary>
    /// Reached through SendMessage from WinBuy's ad button: it records the unlock, then redraws so
    /// the select button can switch to "select".
    /// </summary>
    internal void SetAdObj(GameAPI.AdData adData)
    {
        sControl.gameApi.Ad_SetObj(adData);
        SetObj(adData.objIndex);
    }

    /// <summary>
    /// Reached through SendMessage after a purchase: it saves the shown boat as the chosen one and
    /// reloads the view, which now finds it owned.
    /// </summary>
    public void RefreshData()
    {
        sControl.gameApi.Data_SetInt("Boat", curObj);
        InitView();
    }

    private void BSelectClick()
    {
        sControl.gameApi.Sound_Play("Sound/sClick");
        sControl.gameApi.Sound_Play("Sound/BoatToWater");
        // The choice is saved before SetBoat rebuilds the boat, and the current fishing is stopped
        // first.
        sControl.gameApi.Data_SetInt("Boat", curObj);
        sControl.rodSet.BreakFishing();
        sControl.SetBoat();
        // Destroy takes effect only at the end of the frame, so the calls that follow it in other
        // handlers still run.
        Destroy(gameObject);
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
        // Wraps around; for example, with 4 boats, Prev from 0 goes to 3, and Next from 3 goes
        // back to 0.
        if (curObj < 0) { curObj = boatsDesk.boats.Length - 1; }
        SetObj(curObj);
        sControl.gameApi.Sound_Play("Sound/sClick");
    }
    private void BNextClick()
    {
        curObj++;
        if (curObj > boatsDesk.boats.Length - 1) { curObj = 0; }
        SetObj(curObj);
        sControl.gameApi.Sound_Play("Sound/sClick");
    }
    private void BExitClick()
    {
        Destroy(gameObject);
        sControl.gameApi.Sound_Play("Sound/sClick");
    }
    void OnDestroy()
    {
        // Clears the flag set in Start whenever the window closes, whichever button closed it.
        sControl.rodSet.winEnable = false;
    }
}
