/*
 * Exercises the in-game boat, rod and lure shops, the buy dialog, the statistics window and the
 * game menu's link and exit entries. Ownership and the current choice live in PlayerPrefs keys set
 * before Play. Shop windows open from Menu entries and are browsed with BPrev and BNext. Selecting
 * an owned item rebuilds the boat or rod in the scene. Buying spends the Cost preference, while an
 * ad unlocks an item only until the scene loads again.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : IslandTest
{
    [Fact]
    public void TheBoatShopBrowsesRoundAndSelectsAnOwnedBoat()
    {
        // Boat key 2 makes Boat 3 current and Boat2 marks it owned. The shop opens on the current
        // boat, and one BNext from Boat 3 wraps round to Boat 1.
        PlayerPrefs.SetInt("Boat", 2);
        PlayerPrefs.SetInt("Boat2", 1);
        Play();
        Player.Choose("Menu", 0);
        Assert.Equal(7, GameObject.Find("Menu").GetComponent<Dropdown>().value);
        Assert.Equal("Boat 3", TextOf("WinBoats/TextName"));
        Assert.StartsWith("Specification\n\nBoat speed\n60", TextOf("WinBoats/TextSpec"));
        Player.Click("BNext");
        Assert.Equal("Boat 1", TextOf("WinBoats/TextName"));
        Player.Click("BPrev");
        Player.Click("BPrev");
        Assert.Equal("Boat 2", TextOf("WinBoats/TextName"));
        Assert.Equal("Price 20990.00", TextOf("WinBoats/TextPrice"));
        Assert.Equal("Click to buy", TextOf("WinBoats/Viewer/BSelect/Text"));

        // Dragging the cast cursor while a shop window is open does not start fishing.
        Player.Drag("CursorGui", 480, 150);
        Assert.False(Rod.fishingState);

        // Boat 1 is index 0 and is owned without any key. Selecting it swaps the boat model,
        // builds a new rod object and saves 0 as the current boat.
        Player.Click("BPrev");
        RodSet oldRod = Rod;
        Player.Click("BSelect");
        Assert.Null(GameObject.Find("WinBoats"));
        Assert.NotNull(GameObject.Find("Boat 1"));
        Assert.Null(GameObject.Find("Boat 3"));
        Assert.NotSame(oldRod, Rod);
        Assert.Equal(0, PlayerPrefs.GetInt("Boat"));
        // With the window closed, the same drag now casts.
        Assert.True(Player.Drag("CursorGui", 480, 150));
        Assert.True(Rod.fishingState);
    }

    [Fact]
    public void TheRodAndLureShopsRebuildTheRodAndChangeTheBait()
    {
        // Rod2 and Lure20 mark Rod 3 and Lure 21 owned, and one BPrev from where each shop opens
        // reaches them.
        PlayerPrefs.SetInt("Rod2", 1);
        PlayerPrefs.SetInt("Lure20", 1);
        Play();
        Player.Choose("Menu", 1);
        Player.Click("BPrev");
        Assert.Equal("Rod 3", TextOf("WinRods/TextName"));
        Player.Click("BSelect");
        Assert.NotNull(GameObject.Find("Rod 3"));
        // A maxTension of 100 confirms the rod was rebuilt from the selected item.
        Assert.Equal(100, Rod.maxTension);

        Player.Choose("Menu", 2);
        Player.Click("BPrev");
        Assert.Equal("Lure 21", TextOf("WinLures/TextName"));
        Assert.Equal("For fishing\n\nDolphin\nOpah\nTuna", TextOf("WinLures/TextSpec"));
        Player.Click("BSelect");
        Assert.Null(GameObject.Find("WinLures"));
        // The bait's target-fish list must equal the lure table's specification for entry 20, and
        // that index is saved under Lure.
        Assert.Equal(new LuresDesk().lures[20].specification, Rod.bait.GetComponent<BaitSet>().forFish);
        Assert.Equal(20, PlayerPrefs.GetInt("Lure"));
        // One lure marker and one hinge joint remain, so switching lures replaces the old bait
        // rather than adding a second.
        Assert.Single(GameObject.Find("SonarMarkers").GetComponentsInChildren<Image>(), i => i.name == "LurePoint(Clone)");
        Assert.Single(Rod.bait.GetComponentsInChildren<HingeJoint>());
    }

    [Fact]
    public void BuyingSpendsTheEarningsAndMarksTheItemOwned()
    {
        // Earnings start at 5000. The second rod costs 2200, which leaves 2800 saved and
        // displayed, and Rod1 then marks the rod owned.
        PlayerPrefs.SetFloat("Cost", 5000);
        Play();
        Player.Choose("Menu", 1);
        Player.Click("BNext");
        Player.Click("BSelect");
        Assert.Equal("5000.00", TextOf("WinBuy/TextTotalCost"));
        Assert.Equal("2200.00", TextOf("WinBuy/TextPrice"));
        Player.Click("BBuy");
        Assert.Null(GameObject.Find("WinBuy"));
        Assert.Equal(2800, PlayerPrefs.GetFloat("Cost"));
        Assert.Equal("Total cost 2800.00", TextOf("TextCost"));
        Assert.Equal(1, PlayerPrefs.GetInt("Rod1"));
        Assert.Equal("Click to select", TextOf("WinRods/Viewer/BSelect/Text"));
    }

    [Fact]
    public void BuyIsDimmedAndRefusedWhenTheEarningsFallShort()
    {
        PlayerPrefs.SetFloat("Cost", 100);
        Play();
        Player.Choose("Menu", 2);
        Player.Click("BNext");
        Player.Click("BSelect");
        // With 100 in earnings the lure is unaffordable. The buy button is drawn at half alpha and
        // its click is refused, leaving Cost and Lure1 unchanged.
        Assert.Equal(0.5f, GameObject.Find("BBuy").GetComponent<Image>().color.a);
        Assert.False(Player.Click("BBuy"));
        Assert.Equal(100, PlayerPrefs.GetFloat("Cost"));
        Assert.Equal(0, PlayerPrefs.GetInt("Lure1"));
        // Cancel and the dialog's own exit button both close only the buy dialog, and the lure
        // shop stays open.
        Player.Click("BCancel");
        Assert.Null(GameObject.Find("WinBuy"));
        Player.Click("BSelect");
        Player.Click("WinBuy/BExit");
        Assert.Null(GameObject.Find("WinBuy"));
        Assert.NotNull(GameObject.Find("WinLures"));
    }

    [Fact]
    public void AnAdUnlocksTheItemForThisRunOnly()
    {
        Play();
        Player.Choose("Menu", 0);
        Player.Click("BNext");
        Player.Click("BSelect");
        Printed();
        // After the ad the button text changes to select at once, and Boat 2 can then be built.
        Player.Click("BGetAd");
        Assert.Contains("ad: shown", Printed());
        Assert.Equal("Click to select", TextOf("WinBoats/Viewer/BSelect/Text"));
        Player.Wait(0.02f);
        Player.Click("BSelect");
        Assert.NotNull(GameObject.Find("Boat 2"));

        // Reloading the island brings back Boat 1 and leaves Boat at 0, so neither the unlock nor
        // the choice made with it was saved.
        Load("Island1");
        Assert.NotNull(GameObject.Find("Boat 1"));
        Assert.Equal(0, PlayerPrefs.GetInt("Boat"));
    }

    [Fact]
    public void StatisticsShowTheSessionsCatchesAndTotals()
    {
        Play();
        Player.Choose("Menu", 4);
        // With no catches, the select button shows a notice and cannot be clicked.
        Assert.Equal("No stats in current time", TextOf("WinStats/Viewer/BSelect/Text"));
        Assert.False(Player.Click("BSelect"));
        Player.Click("BExit");

        scene.fishStat.Add(new SceneControl.FishData { fishIndex = 0, fishSize = 0.3f, fishWeight = 15 });
        scene.fishStat.Add(new SceneControl.FishData { fishIndex = 13, fishSize = 0.8f, fishWeight = 40 });
        FishesDesk desk = new FishesDesk();
        // The expected session cost is each catch's weight times its fish price from the table: 15
        // for entry 0 plus 40 for entry 13.
        float cost = 15 * desk.fishes[0].price + 40 * desk.fishes[13].price;
        Player.Choose("Menu", 4);
        // The window opens on the latest catch, entry 13 shown as Tuna. Two BPrev steps pass
        // through Amberjack and wrap back to it.
        Assert.Equal("Tuna", TextOf("WinStats/TextName"));
        string spec = TextOf("WinStats/TextSpec");
        Assert.Contains("Fish weight\n40.00", spec);
        Assert.EndsWith("Session fishes\n2\nSession weight\n55.00\nSession cost\n" + cost.ToString("0.00"), spec);
        // The price line shows only the current catch's value, not the session total.
        Assert.Equal("Cost " + (40 * desk.fishes[13].price).ToString("0.00"), TextOf("WinStats/TextPrice"));
        Player.Click("BPrev");
        Assert.Equal("Amberjack", TextOf("WinStats/TextName"));
        Player.Click("BPrev");
        Assert.Equal("Tuna", TextOf("WinStats/TextName"));
        Player.Click("BNext");
        Assert.Equal("Amberjack", TextOf("WinStats/TextName"));
        Assert.Equal("Click to submit stat", TextOf("WinStats/Viewer/BSelect/Text"));
    }

    [Fact]
    public void TheGameMenuLinksHomeAndExitsToTheMainMenu()
    {
        Play();
        Printed();
        // Entry 5 is chosen twice and the combo button clicked once, giving three home-site lines.
        Player.Choose("Menu", 5);
        Player.Choose("Menu", 5);
        Player.Click("BPlaycombo");
        Assert.Equal(3, Printed().Count(l => l == "url: http://www.gamesite.example"));
        // Entry 6 loads the main menu, shown by the printed scene line and the language dropdown
        // reappearing.
        Player.Choose("Menu", 6);
        Assert.Contains("scene: MainMenu", Printed());
        Assert.NotNull(GameObject.Find("LangSelect"));
    }
}
