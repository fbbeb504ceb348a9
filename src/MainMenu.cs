/*
 * Builds the main menu when the scene starts: it adds a GameAPI component, finds its child widgets
 * by fixed names and attaches a click handler to each. The scores, help and about buttons share
 * one info window prefab held in winInfo, so opening any of them replaces the window already
 * shown, and closing it through its own buttons re-enables the language dropdown. Window texts
 * come from string fields cached by SetLang, so SetLang has to run before a window opens; Start
 * calls it last, after setting the dropdown to the stored language.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    Text gameTitleText;
    Button bSeltavio, bPlay, bHelp, bScores, bAbout, bMoreGames, bFullScreen;
    Dropdown langSelect;
    GameAPI gameApi;
    Transform myTransform;
    /// <summary>
    /// The info window currently shown, or null; each window handler destroys the previous one
    /// before building its own, so at most one exists at a time.
    /// </summary>
    GameObject winInfo;
    string langWinScoresTitle, langWinScoresBAllScores;
    string langWinHelpTitle, langWinHelpDesc;
    string langWinAboutTitle, langWinAboutDesk;
    string langWinHelpAddHelp;

    void Start()
    {
        gameApi = gameObject.AddComponent<GameAPI>();
        myTransform = transform;
        // Each child is looked up by exact name under this object; if one is renamed, Find returns
        // null and the chained GetComponent throws, which stops the rest of Start.
        gameTitleText = myTransform.Find("TextTitle").GetComponent<Text>();
        bSeltavio = myTransform.Find("BSeltavio").GetComponent<Button>();
        bPlay = myTransform.Find("BPlay").GetComponent<Button>();
        bHelp = myTransform.Find("BHelp").GetComponent<Button>();
        bScores = myTransform.Find("BScores").GetComponent<Button>();
        bAbout = myTransform.Find("BAbout").GetComponent<Button>();
        bMoreGames = myTransform.Find("BMoreGames").GetComponent<Button>();
        bFullScreen = myTransform.Find("BFullScreen").GetComponent<Button>();
        langSelect = myTransform.Find("LangSelect").GetComponent<Dropdown>();
        bSeltavio.onClick.AddListener(() => {
            gameApi.Sound_Play("Sound/sClick");
            gameApi.Net_GoHomeUrl();
        });
        bPlay.onClick.AddListener(() => {
            gameApi.Sound_Play("Sound/sClick");
            SceneManager.LoadScene("Island1");
        });
        bScores.onClick.AddListener(() => {
            gameApi.Sound_Play("Sound/sClick");
            if (winInfo != null)
                Destroy(winInfo);
            winInfo = Instantiate(Resources.Load("Gui/WinMenuInfo")) as GameObject;
            winInfo.transform.SetParent(myTransform, false);
            WinMenuInfo thisWin = winInfo.AddComponent<WinMenuInfo>();
            thisWin.textTitle.text = langWinScoresTitle;
            thisWin.bOk.GetComponentInChildren<Text>().text = langWinScoresBAllScores;
            // Hands the window's name and score Text components to Net_GetScores to write into.
            gameApi.Net_GetScores(thisWin.textName, thisWin.textScore);
            // The closing handlers read the winInfo field rather than a local, so they destroy
            // whichever window that field holds at click time.
            thisWin.bExit.onClick.AddListener(() => {
                gameApi.Sound_Play("Sound/sClick");
                Destroy(winInfo);
                ButtonState(true);
            });
            thisWin.bOk.onClick.AddListener(() => {
                gameApi.Sound_Play("Sound/sClick");
                gameApi.Net_GoScoresSite();
                Destroy(winInfo);
                ButtonState(true);
            });
            ButtonState(false);
        });
        bHelp.onClick.AddListener(() => {
            gameApi.Sound_Play("Sound/sClick");
            if (winInfo != null)
                Destroy(winInfo);
            winInfo = Instantiate(Resources.Load("Gui/WinMenuInfo")) as GameObject;
            winInfo.transform.SetParent(myTransform, false);
            WinMenuInfo thisWin = winInfo.AddComponent<WinMenuInfo>();
            thisWin.textTitle.text = langWinHelpTitle;
            thisWin.textDesk.text = langWinHelpDesc;
            thisWin.bAddHelp.GetComponentInChildren<Text>().text = langWinHelpAddHelp;
            thisWin.bExit.onClick.AddListener(() => {
                gameApi.Sound_Play("Sound/sClick");
                Destroy(winInfo);
                ButtonState(true);
            });
            thisWin.bOk.onClick.AddListener(() => {
                gameApi.Sound_Play("Sound/sClick");
                Destroy(winInfo);
                ButtonState(true);
            });
            // Only the help window activates the extra-help button; it opens a help page through
            // GameAPI and then closes the window like the other buttons.
            thisWin.bAddHelp.gameObject.SetActive(true);
            thisWin.bAddHelp.onClick.AddListener(() => {
                gameApi.Sound_Play("Sound/sClick");
                gameApi.Net_GoUrl("http://html5.games.example/AzureSeaFishing/AzureSeaFishingHelp.html");
                Destroy(winInfo);
                ButtonState(true);
            });
            ButtonState(false);
        });
        bAbout.onClick.AddListener(() => {
            gameApi.Sound_Play("Sound/sClick");
            if (winInfo != null)
                Destroy(winInfo);
            winInfo = Instantiate(Resources.Load("Gui/WinMenuInfo")) as GameObject;
            winInfo.transform.SetParent(myTransform, false);
            WinMenuInfo thisWin = winInfo.AddComponent<WinMenuInfo>();
            thisWin.textTitle.text = langWinAboutTitle;
            thisWin.textDesk.text = langWinAboutDesk;         
            thisWin.bExit.onClick.AddListener(() => {
                gameApi.Sound_Play("Sound/sClick");
                Destroy(winInfo);
                ButtonState(true);
            });
            thisWin.bOk.onClick.AddListener(() => {
                gameApi.Sound_Play("Sound/sClick");
                Destroy(winInfo);
                ButtonState(true);
            });
            ButtonState(false);
        });
        bMoreGames.onClick.AddListener(() => {
            gameApi.Sound_Play("Sound/sClick");
            gameApi.Net_GoHomeUrl();
        });
        bFullScreen.onClick.AddListener(() => {
            gameApi.Sound_Play("Sound/sClick");
            Screen.fullScreen = !Screen.fullScreen;
        });
        langSelect.onValueChanged.AddListener((x) => {
            gameApi.Sound_Play("Sound/sClick");
            LangSelectClick(langSelect);
        });
        // The change listener is already attached, so if the stored index differs from the
        // dropdown's current value this assignment fires it, playing the click sound and passing
        // the same index back to Lang_Set; SetLang then runs either way.
        langSelect.value = gameApi.Lang_Get();
        SetLang();
    }

    /// <summary>
    /// Enables or disables only the language dropdown, so the language cannot change while a window
    /// shows cached text.
    /// </summary>
    void ButtonState(bool state)
    {
        langSelect.enabled = state;
    }

    /// <summary>
    /// Stores the index through GameAPI first, because SetLang reads its texts back from
    /// Lang_GetText rather than from the dropdown.
    /// </summary>
    void LangSelectClick(Dropdown target)
    {
        gameApi.Lang_Set(target.value);
        SetLang();
    }

    /// <summary>
    /// Writes mainMenu entries to fixed slots: 0 title, 1 play, 2 scores, 3 help, 4 about, 5 more
    /// games; 6 to 9 feed only the windows (help body, all-scores label, about body, extra-help
    /// label), so the table needs at least ten entries.
    /// </summary>
    public void SetLang()
    {
        GameLocal.GameLang thisLang = gameApi.Lang_GetText();
        gameTitleText.text = thisLang.mainMenu[0];
        bPlay.transform.GetComponentInChildren<Text>().text = thisLang.mainMenu[1];
        bScores.transform.GetComponentInChildren<Text>().text = thisLang.mainMenu[2];
        bHelp.transform.GetComponentInChildren<Text>().text = thisLang.mainMenu[3];
        bAbout.transform.GetComponentInChildren<Text>().text = thisLang.mainMenu[4];
        bMoreGames.transform.GetComponentInChildren<Text>().text = thisLang.mainMenu[5];
        langWinScoresTitle = thisLang.mainMenu[2];
        langWinScoresBAllScores = thisLang.mainMenu[7];
        langWinHelpTitle = thisLang.mainMenu[3];
        langWinHelpDesc = thisLang.mainMenu[6];
        langWinAboutTitle = thisLang.mainMenu[4];
        langWinAboutDesk = thisLang.mainMenu[8];
        langWinHelpAddHelp = thisLang.mainMenu[9];
    }

    void Update()
    {

    }
}
