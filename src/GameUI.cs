/*
 * Runs the in-game heads-up display. Awake looks up the labels, sonar, tension bar, menu and home
 * button under the scene object named GameUI and fills their texts from the language data. Start
 * wires the menu and button clicks. Other code pushes cost, distance, tension, catch state and
 * fish info in through the public methods. Update then redraws the sonar and tension bar every
 * frame from the stored tension value and from pointArray, which pairs each tracked fish or the
 * bait with its marker under the sonar.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameUI : MonoBehaviour {
    /// <summary>
    /// Links a tracked world object to its sonar marker; name tags the role, FishPoint for fish and
    /// LurePoint for the bait, and SetLurePoint finds the bait entry by that tag.
    /// </summary>
    private struct PointForFish
    {
        public string name;
        public GameObject fish;
        public GameObject marker;
    }

    internal SceneControl sControl;
    private Text textDistToFish;
    internal Text textCost;
    private float totalCost;
    private Text textLineTension;
    /// <summary>
    /// Last value given to SetTension; TensionMove reads it every frame, so the bar keeps showing
    /// it between calls.
    /// </summary>
    private float valueLineTension = 0;
    private GameObject
        gameUI, 
        fishPoint,
        lurePoint;
    internal GameObject
        sonar, 
        sonarMarkers;
    internal GameObject
        cursor;
    private GameObject[] fishArray;
    private Image tensionBar;
    private Dropdown gameMenu;
    private Button bPlaycombo;
    internal CursorGuiSet cursorSet;
    /// <summary>
    /// Sonar entries: fish entries in fArray order after a refresh, followed by at most one
    /// LurePoint entry.
    /// </summary>
    private List<PointForFish> pointArray = new List<PointForFish>();
    /// <summary>
    /// Live instance of the caught indicator, null while hidden; caughtIndicatorObj is the prefab
    /// it is cloned from.
    /// </summary>
    private GameObject caughtIndicator;
    private GameObject caughtIndicatorObj;

    //lng
    private string
        langTotalCost,
        langDistToFish,
        langWeight,
        langCost;

    /// <summary>
    /// Resolves every UI reference by scene name and child path, so a renamed or missing child
    /// makes the chained GetComponent call throw here. SetLang runs last because it needs gameMenu
    /// and sControl already set.
    /// </summary>
    private void Awake()
    {
        sControl = transform.GetComponent<SceneControl>();
        gameUI = GameObject.Find("GameUI");
        textDistToFish = gameUI.transform.Find("TextDistToFish").GetComponent<Text>();
        textCost = gameUI.transform.Find("TextCost").GetComponent<Text>();
        textLineTension = gameUI.transform.Find("Tension/TextLineTension").GetComponent<Text>();
        gameMenu = gameUI.transform.Find("Menu").GetComponent<Dropdown>();
        sonar = gameUI.transform.Find("Sonar").gameObject;
        sonarMarkers = sonar.transform.Find("SonarMarkers").gameObject;
        tensionBar = gameUI.transform.Find("Tension/TensionPrBar").GetComponent<Image>();
        bPlaycombo = gameUI.transform.Find("BPlaycombo").GetComponent<Button>();
        cursor = gameUI.transform.Find("CursorGui").gameObject;
        cursorSet = cursor.GetComponent<CursorGuiSet>();
        // Loaded once and cloned for each marker in RefreshFishPoint and SetLurePoint.
        fishPoint = Resources.Load("FishPoint") as GameObject;
        lurePoint = Resources.Load("LurePoint") as GameObject;

        textCost.enabled = false;
        // Both labels stay hidden until a positive cost or a catch shows them.
        textDistToFish.enabled = false;

        SetLang();
    }

    /// <summary>
    /// Option 7 is the idle entry: GameMenuClick ignores it, and each handled choice resets the
    /// dropdown to it, so picking the same item twice still raises onValueChanged.
    /// </summary>
    private void Start()
    {
        //Set default menu state
        gameMenu.value = 7;

        //add menu events 
        gameMenu.onValueChanged.AddListener(delegate {
            sControl.gameApi.Sound_Play("Sound/sClick");
            GameMenuClick(gameMenu);
        });

        bPlaycombo.onClick.AddListener(delegate {
            sControl.gameApi.Sound_Play("Sound/sClick");
            sControl.gameApi.Net_GoHomeUrl();
        });
        // Loaded here rather than in Awake, so caughtIndicatorActive(true) relies on Start having
        // run.
        caughtIndicatorObj = Resources.Load("Gui/CaughtIndicator") as GameObject;
    }

    /// <summary>
    /// Index 0 of gameUI labels the dropdown caption, 1 to 8 fill options 0 to 7, and 9 and 10 are
    /// the cost and distance prefixes, so the menu needs eight options and gameUI eleven strings.
    /// Text already on screen is not rewritten; a new prefix appears only on the next SetTotalCost
    /// or setDistToFish call.
    /// </summary>
    public void SetLang()
    {
        GameLocal.GameLang lang = sControl.gameApi.Lang_GetText();

        gameMenu.transform.GetComponentInChildren<Text>().text = lang.gameUI[0];
        gameMenu.options[0].text = lang.gameUI[1];
        gameMenu.options[1].text = lang.gameUI[2];
        gameMenu.options[2].text = lang.gameUI[3];
        gameMenu.options[3].text = lang.gameUI[4];
        gameMenu.options[4].text = lang.gameUI[5];
        gameMenu.options[5].text = lang.gameUI[6];
        gameMenu.options[6].text = lang.gameUI[7];
        gameMenu.options[7].text = lang.gameUI[8];
        langTotalCost = lang.gameUI[9];
        langDistToFish = lang.gameUI[10];
        langWeight = lang.fishInfo[0];
        langCost = lang.fishInfo[1];
    }

    public void SetTotalCost(float cost)
    {
        // Zero or a negative cost hides the label; 12.5 shows the total-cost prefix followed by
        // 12.50.
        if (cost > 0)
        {
            textCost.enabled = true;
            textCost.text = langTotalCost + " " + cost.ToString("0.00");
        }
        else
        {
            textCost.enabled = false;
        }
        
    }

    public void setDistToFish(float dist)
    {
        // Only sets the text; caughtIndicatorActive controls whether it is visible.
        textDistToFish.text = langDistToFish + " " + dist.ToString("0.00");
    }

    /// <summary>
    /// True creates the indicator once and reuses it on repeat calls, and false destroys it; the
    /// distance label is shown and hidden along with it.
    /// </summary>
    public void caughtIndicatorActive(bool state)
    {
        if(state)
        {
            if (!caughtIndicator)
            {
                caughtIndicator = Instantiate(caughtIndicatorObj);
                caughtIndicator.transform.SetParent(gameUI.transform, false);
            }
            textDistToFish.enabled = true;
            return;
        }
        if(caughtIndicator)
            Destroy(caughtIndicator);
        textDistToFish.enabled = false;
    }

    public void AddFishInfo(string fishName, float fishWeight, float fishCost)
    {
        // Each call adds a new panel under GameUI. Numbers get two decimals, so a weight of 3.456
        // shows as 3.46.
        GameObject tmpCaughtItem = (GameObject)Instantiate(Resources.Load("Gui/FishInfo"));
        tmpCaughtItem.transform.SetParent(gameUI.transform, false);
        FishInfo item = tmpCaughtItem.GetComponent<FishInfo>();
        item.fishName.text = fishName;
        item.fishWeight.text = langWeight + " " + fishWeight.ToString("0.00");
        item.fishCost.text = langCost + " " + fishCost.ToString("0.00");
    }

    /// <summary>
    /// Indexes 0, 1, 2 and 4 open the WinDemo prefab, each with a different window script attached;
    /// 3 opens WinScores, 5 goes to the home URL and 6 loads MainMenu. Setting value back to 7
    /// raises onValueChanged again, and that call reaches the default case here.
    /// </summary>
    private void GameMenuClick(Dropdown target)
    {
        switch (target.value)
        {
            case 0:
                GameObject winDemo = (GameObject)Instantiate(Resources.Load("Gui/WinDemo"));
                winDemo.transform.SetParent(gameUI.transform, false);
                winDemo.AddComponent<WinBoats>();
                winDemo.name = "WinBoats";
                target.value = 7;
                break;
            case 1:
                GameObject winDemoRods = (GameObject)Instantiate(Resources.Load("Gui/WinDemo"));
                winDemoRods.transform.SetParent(gameUI.transform, false);
                winDemoRods.AddComponent<WinRods>();
                winDemoRods.name = "WinRods";
                target.value = 7;
                break;
            case 2:
                GameObject winLures = (GameObject)Instantiate(Resources.Load("Gui/WinDemo"));
                winLures.transform.SetParent(gameUI.transform, false);
                winLures.AddComponent<WinLures>();
                winLures.name = "WinLures";
                target.value = 7;
                break;
            case 3:
                GameObject winScores = (GameObject)Instantiate(Resources.Load("Gui/WinScores"));
                winScores.transform.SetParent(gameUI.transform, false);
                winScores.AddComponent<WinScores>();
                winScores.name = "WinScores";
                target.value = 7;
                break;
            case 4:
                GameObject winStats = (GameObject)Instantiate(Resources.Load("Gui/WinDemo"));
                winStats.transform.SetParent(gameUI.transform, false);
                winStats.AddComponent<WinStats>();
                winStats.name = "WinStats";
                target.value = 7;
                break;
            case 5:
                sControl.gameApi.Net_GoHomeUrl();
                target.value = 7;
                break;
            case 6:
                // LoadScene finishes on a later frame, so the reset below still runs on this
                // object.
                SceneManager.LoadScene("MainMenu");
                target.value = 7;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Destroys every marker, the bait marker included, then creates one FishPoint marker per
    /// element of fArray and re-adds the bait through SetLurePoint; an empty list leaves only the
    /// bait on the sonar.
    /// </summary>
    public void RefreshFishPoint(List<GameObject> fArray)
    {
        foreach (PointForFish item in pointArray)
        {
            Destroy(item.marker);
        }
        pointArray.Clear();
        foreach (GameObject fish in fArray)
        {
            GameObject marker = Instantiate(fishPoint);
            marker.transform.SetParent(sonarMarkers.transform, false);

            PointForFish item = new PointForFish();
            item.name = "FishPoint";
            item.fish = fish;
            item.marker = marker;
            pointArray.Add(item);
        }
        SetLurePoint();
    }

    public void SetLurePoint()
    {
        foreach (PointForFish item in pointArray)
        {
            if (item.name == "LurePoint")
            {
                Destroy(item.marker);
                // Breaking right after Remove is needed, because continuing a foreach over a
                // changed List throws InvalidOperationException.
                pointArray.Remove(item);
                break;
            }
        }
        GameObject marker = Instantiate(lurePoint);
        marker.transform.SetParent(sonarMarkers.transform, false);

        PointForFish item2 = new PointForFish();
        item2.name = "LurePoint";
        // Tracks the bait from sControl.rodSet, so SonarMove places the lure marker the same way
        // as a fish marker.
        item2.fish = sControl.rodSet.bait.gameObject;
        item2.marker = marker;
        pointArray.Add(item2);
    }

    public void SetTension(float data)
    {
        valueLineTension = data;
        // Shown as a whole number, so 37.6 displays as 38.
        textLineTension.text = data.ToString("0");
    }

    private void TensionMove()
    {
        // Tension is on a 0 to 100 scale for the bar: 45 fills 0.45 of it.
        tensionBar.fillAmount = valueLineTension / 100;
    }

    private void SonarMove()
    {
        float multiplier = 2f;
        float rotation = sControl.boat.transform.eulerAngles.y;
        // The marker container turns with the boat's yaw around the screen axis, so markers placed
        // by world offset appear relative to the boat's heading.
        sonarMarkers.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, rotation));

        foreach (PointForFish item in pointArray)
        {
            // A destroyed fish tests false, so its marker is dropped. The loop then stops because
            // the list changed, which leaves the remaining markers in place until the next frame
            // and clears several lost fish at one per frame.
            if (!item.fish)
            {
                Destroy(item.marker);
                pointArray.Remove(item);
                break;
            }
            // Offset on the ground plane times multiplier: a fish at x 10, z 5 with the boat at x
            // 4, z 2 puts the marker at (12, 6).
            item.marker.transform.localPosition = 
                new Vector2(
                    (item.fish.transform.position.x - sControl.boat.transform.position.x)*multiplier, 
                    (item.fish.transform.position.z - sControl.boat.transform.position.z)*multiplier
                    );
        }
    }

    /// <summary>
    /// Wraps by steps of 90 into the range 0 to 90: 200 becomes 20 and -30 becomes 60, while 90
    /// itself stays 90.
    /// </summary>
    protected float NormalizeAngle(float angle)
    {
        while (angle > 90) angle -= 90;
        while (angle < 0) angle += 90;
        return angle;
    }

    void Update ()
    {
        SonarMove();
        TensionMove();
    }
}
