/*
 * Drives the main menu through the shared test harness, clicking and choosing controls through
 * Player and then checking labels, open WinMenuInfo windows and printed lines. The tests cover
 * three areas. The language choice retitles the menu and is reapplied after a scene reload. Info
 * windows replace one another and lock the language dropdown while open. Link and full-screen
 * buttons print what they did.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    /// <summary>
    /// Counts the active info windows under the Canvas, so the tests can prove that a second window
    /// replaces the first rather than stacking on it.
    /// </summary>
    static int OpenWindows() => GameObject.Find("Canvas").GetComponentsInChildren<WinMenuInfo>().Length;

    [Fact]
    public void LanguageRetitlesTheMenuAndIsSavedForTheNextStart()
    {
        // Reads the expected title from language entry 3 before switching, so the check does not
        // hard-code the translated string.
        string russianTitle = new GameLocal().lang[3].mainMenu[0];
        Assert.Equal(Title, TextOf("TextTitle"));
        Assert.True(Player.Choose("LangSelect", 3));
        Assert.Equal(russianTitle, TextOf("TextTitle"));
        Assert.Equal("Старт", GameObject.Find("BPlay").GetComponentInChildren<UnityEngine.UI.Text>().text);

        // Reloading the scene shows the chosen language was stored and reapplied on start, not
        // only held by the live menu.
        Load("MainMenu");
        Assert.Equal(russianTitle, TextOf("TextTitle"));
        Player.Click("BHelp");
        Assert.Equal("Помощь", GameObject.Find("WinMenuInfo(Clone)").GetComponent<WinMenuInfo>().textTitle.text);
    }

    [Fact]
    public void OneWindowAtATimeLocksTheLanguageUntilClosed()
    {
        Player.Click("BHelp");
        WinMenuInfo help = GameObject.Find("Canvas").GetComponentInChildren<WinMenuInfo>();
        Assert.Equal("Help", help.textTitle.text);
        Assert.StartsWith("How to play.", help.textDesk.text);
        Assert.Equal("Additional help", help.bAddHelp.GetComponentInChildren<UnityEngine.UI.Text>().text);
        // Choose reports failure while the help window is open, which is the lock this test is
        // named for.
        Assert.False(Player.Choose("LangSelect", 1));

        Player.Click("BAbout");
        Assert.Equal(1, OpenWindows());
        Assert.StartsWith("Developed by:", GameObject.Find("Canvas").GetComponentInChildren<WinMenuInfo>().textDesk.text);
        // About replaced Help, so the additional-help button is gone and the click fails.
        Assert.False(Player.Click("BAddHelp"));

        Player.Click("BExit");
        Assert.Equal(0, OpenWindows());
        Assert.True(Player.Choose("LangSelect", 1));

        Player.Click("BHelp");
        Player.Click("BOk");
        Assert.Equal(0, OpenWindows());
        Player.Click("BHelp");
        // The result is discarded, so the later Printed call sees only the output of the
        // additional-help click.
        Printed();
        Player.Click("BAddHelp");
        Assert.Contains(Printed(), l => l.StartsWith("url: http://html5.games.example/") && l.EndsWith("Help.html"));
        Assert.Equal(0, OpenWindows());
        Assert.True(Player.Choose("LangSelect", 0));
    }

    [Fact]
    public void LinksOpenTheHomeSiteAndFullScreenToggles()
    {
        Printed();
        Player.Click("BSeltavio");
        Player.Click("BMoreGames");
        // Both link buttons open the same home address, so exactly two matching lines are
        // expected.
        Assert.Equal(2, Printed().Count(l => l == "url: http://www.gamesite.example"));
        // The starting state is read rather than assumed, so the expected pair works either way:
        // the first toggle prints the opposite state and the second prints the original one.
        bool before = Screen.fullScreen;
        Player.Click("BFullScreen");
        Player.Click("BFullScreen");
        Assert.Equal(new[] { before ? "full screen: off" : "full screen: on", before ? "full screen: on" : "full screen: off" },
            Printed().Where(l => l.StartsWith("full screen")));
    }
}
