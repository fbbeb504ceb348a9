/*
 * Purchase dialog, made as a child of the boat or lure window. Awake finds its widgets and fills
 * in the localized labels. The parent then calls InitView with the item's index, type and price.
 * Buying spends from SceneControl.totalCost, saves the new total and the ownership flag, and tells
 * the parent through SendMessage. The ad button sends an unlock record to the parent's SetAdObj
 * and shows an ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinBuy : MonoBehaviour
{
    Button bCancel, bBuy, bExit, bGetAd;
    Text textTitle, textPrice, textTotalCost;
    SceneControl sControl;

    private string langTitle;
    private string langTotalCost;
    private string langPrice;
    private string langGetFromAd;
    private string langGetIt;
    private string langCancel;
    private string langBuy;

    void Awake()
    {
        bCancel = gameObject.transform.Find("BCancel").GetComponent<Button>();
        bBuy = gameObject.transform.Find("BBuy").GetComponent<Button>();
        bExit = gameObject.transform.Find("BExit").GetComponent<Button>();
        bGetAd = gameObject.transform.Find("BGetAd").GetComponent<Button>();

        textTitle = gameObject.transform.Find("TextTitle").GetComponent<Text>();
        textPrice = gameObject.transform.Find("TextPrice").GetComponent<Text>();
        textTotalCost = gameObject.transform.Find("TextTotalCost").GetComponent<Text>();
        bCancel.onClick.AddListener(BCancelClick);
        bExit.onClick.AddListener(BExitClick);

        sControl = GameObject.Find("SceneControl").GetComponent<SceneControl>();
        
        // SetLang needs sControl, which is found just above.
        SetLang();
        textTitle.text = langTitle;
        bGetAd.GetComponentInChildren<Text>().text = langGetIt;
        bCancel.GetComponentInChildren<Text>().text = langCancel;
        bBuy.GetComponentInChildren<Text>().text = langBuy;
        gameObject.transform.Find("TextForAd").GetComponent<Text>().text = langGetFromAd;
        gameObject.transform.Find("TCost").GetComponent<Text>().text = langTotalCost;
        gameObject.transform.Find("TPrice").GetComponent<Text>().text = langPrice;
    }

    private void SetLang()
    {
        GameLocal.GameLang gLang = sControl.gameApi.Lang_GetText();
        langTitle = gLang.winBuy[0];
        langTotalCost = gLang.winBuy[1];
        langPrice = gLang.winBuy[2];
        langGetFromAd = gLang.winBuy[3];
        langGetIt = gLang.winBuy[4];
        langCancel = gLang.winBuy[5];
        langBuy = gLang.winBuy[6];
    }

    /// <summary>
    /// Relies on Awake having already found the widgets and sControl. The buy button gets a
    /// listener only when the item is affordable.
    /// </summary>
    public void InitView(int objIndex, string type, float price)
    {
        float totalCost = sControl.totalCost;
        textTotalCost.text = totalCost.ToString("0.00");
        textPrice.text = price.ToString("0.00");
        // Builds the ownership key, for example "Lure" and 3 give "Lure3", matching the key the
        // parent window reads in SetObj.
        string objName = type + objIndex;
        // A price equal to the total is allowed. With 12.50 available and a price of 20, the buy
        // button is disabled and dimmed to half alpha, and it never gets a click listener.
        if (totalCost < price)
        {
            bBuy.enabled = false;
            bBuy.GetComponent<Image>().color = new Vector4(1, 1, 1, 0.5f);
            bBuy.GetComponentInChildren<Text>().color = new Vector4(1, 1, 1, 0.5f);
        }
        else
        {
            bBuy.onClick.AddListener(() => BBuyClick(objName, price));
        }
        // The ad route is offered whether or not the item is affordable.
        bGetAd.onClick.AddListener(() => BGetAdClick(objIndex, type));
    }
    
    void BGetAdClick(int objIndex, string objType)
    {
        GameAPI.AdData adData = new GameAPI.AdData();
        adData.objIndex = objIndex;
        adData.objType = objType;
        // The record is passed to the parent's SetAdObj, which hands it to GameAPI.Ad_SetObj.
        adData.objState = 1;
        // SendMessage calls SetAdObj on every component of the parent object that has it, so it
        // must run before this dialog is destroyed.
        transform.parent.SendMessage("SetAdObj", adData);
        Destroy(gameObject);
        sControl.gameApi.Sound_Play("Sound/sClick");
        sControl.gameApi.Ad_MobileShow();        
    }

    void BBuyClick(string objName, float price)
    {
        // The total is deducted, saved and shown before the item is flagged as owned. RefreshData
        // then redraws the parent, which sees the item as owned.
        sControl.totalCost -= price;
        sControl.gameApi.Data_SetFloat("Cost", sControl.totalCost);
        sControl.gameUI.SetTotalCost(sControl.totalCost);
        sControl.gameApi.Data_SetInt(objName, 1);
        transform.parent.SendMessage("RefreshData");
        Destroy(gameObject);
        sControl.gameApi.Sound_Play("Sound/sClick");
    }

    void BCancelClick()
    {
        Destroy(gameObject);
        sControl.gameApi.Sound_Play("Sound/sClick");
    }
    void BExitClick()
    {
        Destroy(gameObject);
        sControl.gameApi.Sound_Play("Sound/sClick");
    }
    void Update() { }
}
