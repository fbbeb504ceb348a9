/*
 * Runs the score tests against a local HTTP server. Each test builds and starts the server, then
 * routes HttpClient's default proxy through it so the game's score requests reach it. Dispose
 * restores the proxy and stops the server. Scores go in through the GameAPI component on the
 * Canvas, and the tests then open the main-menu or in-game scores window and compare its name and
 * score columns. Other cases cover a line without the separator, a stopped server, and the session
 * submit form with its rules on which name is sent.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The score server stand-in, started on a free loopback port, with the game's requests sent through it.</summary>
public class ScoresTests : IslandTest
{
    /// <summary>
    /// Port 0 lets the operating system pick a free port, and after start server.Urls reports the
    /// address that was actually bound.
    /// </summary>
    readonly WebApplication server = ScoresServer.Build("http://127.0.0.1:0");
    /// <summary>
    /// Saved so Dispose can put the process-wide default proxy back for later tests.
    /// </summary>
    readonly IWebProxy proxy = HttpClient.DefaultProxy;

    public ScoresTests()
    {
        // The server starts synchronously, so it is listening before any test sends a request. The
        // proxy is set only afterwards because the bound URL is known only then.
        server.StartAsync().GetAwaiter().GetResult();
        HttpClient.DefaultProxy = new WebProxy(server.Urls.First());
    }

    public override void Dispose()
    {
        // The proxy is restored before the server stops, and base cleanup runs last.
        HttpClient.DefaultProxy = proxy;
        server.StopAsync().GetAwaiter().GetResult();
        base.Dispose();
    }

    void Send(string name, float score)
    {
        GameObject.Find("Canvas").GetComponent<GameAPI>().Net_SubmitScore(name, score);
        // Gives the request time to finish before the caller checks the log or opens a scores
        // window.
        Player.Wait(0.04f);
    }

    /// <summary>
    /// The title is escaped as a query value, so spaces or symbols in it appear encoded in the
    /// expected URL.
    /// </summary>
    static readonly string ScoresPage = "url: http://highscores.gamesite.example/hiscores.php?sendGame=" + System.Uri.EscapeDataString(Title) + "&myState=readHtml";

    /// <summary>
    /// Splits a text column on newlines and drops the empty piece after the trailing newline, so
    /// each array element is one row.
    /// </summary>
    static string[] Column(Text text) => text.text.Split('\n', System.StringSplitOptions.RemoveEmptyEntries);

    [Fact]
    public void TheMenuScoresWindowListsTheTopTenBestFirst()
    {
        // Twelve scores from 1.5 to 18 go in. The window keeps only the ten highest, so P1 and P2
        // drop out and P12 with 18.00 leads.
        for (int i = 1; i <= 12; i++)
            Send("P" + i, i * 1.5f);
        Assert.Equal(12, Printed().Count(l => l == "log: Scores Sended!!!"));
        Player.Click("BScores");
        Player.Wait(0.02f);
        WinMenuInfo win = GameObject.Find("Canvas").GetComponentInChildren<WinMenuInfo>();
        Assert.Equal(new[] { "P12", "P11", "P10", "P9", "P8", "P7", "P6", "P5", "P4", "P3" }, Column(win.textName));
        Assert.Equal("18.00", Column(win.textScore)[0]);
        Assert.Equal(10, Column(win.textScore).Length);
        Printed();
        Player.Click("BOk");
        Assert.Contains(ScoresPage, Printed());
        Assert.Null(GameObject.Find("Canvas").GetComponentInChildren<WinMenuInfo>());
    }

    [Fact]
    public void LinesWithoutTheSeparatorAreSkipped()
    {
        // The newline in the name splits the entry across two lines. The first line, holding only
        // Ann, has no separator and is skipped, so only Bob with 5.00 is listed.
        Send("Ann\nBob", 5);
        Player.Click("BScores");
        Player.Wait(0.02f);
        WinMenuInfo win = GameObject.Find("Canvas").GetComponentInChildren<WinMenuInfo>();
        Assert.Equal("Bob\n", win.textName.text);
        Assert.Equal("5.00\n", win.textScore.text);
    }

    [Fact]
    public async System.Threading.Tasks.Task WithNoServerTheWindowStaysEmptyAndTheErrorIsPrinted()
    {
        // With the server stopped, the proxy points at a closed port, so the request fails and the
        // window stays empty.
        await server.StopAsync();
        Player.Click("BScores");
        Player.Wait(0.02f);
        WinMenuInfo win = GameObject.Find("Canvas").GetComponentInChildren<WinMenuInfo>();
        Assert.Equal("", win.textName.text);
        Assert.Contains(Printed(), l => l.StartsWith("log: Error connection! "));
    }

    [Fact]
    public void TheGameMenuScoresWindowListsScoresAndOpensTheScoresPage()
    {
        Send("Ann", 3);
        Send("Bob", 7);
        Play();
        Player.Choose("Menu", 3);
        Player.Wait(0.02f);
        Assert.Equal("Bob\nAnn\n", TextOf("WinScores/TextName"));
        Assert.Equal("7.00\n3.00\n", TextOf("WinScores/TextScore"));
        // The in-game scores window sets the rod's winEnable flag while open. Following the
        // all-scores link closes the window and clears the flag.
        Assert.True(Rod.winEnable);
        Printed();
        Player.Click("BAllScores");
        Assert.Contains(ScoresPage, Printed());
        Assert.Null(GameObject.Find("WinScores"));
        Assert.False(Rod.winEnable);
    }

    void OpenSubmit()
    {
        Player.Choose("Menu", 4);
        Player.Click("BSelect");
    }

    [Fact]
    public void SubmitSendsTheSessionsWeightUnderTheTypedOrSavedName()
    {
        Play();
        // Two catches weighing 15 and 20.5 go straight into the session stats, and their sum is
        // the 35.50 shown on the form.
        scene.fishStat.Add(new SceneControl.FishData { fishIndex = 0, fishSize = 0.3f, fishWeight = 15 });
        scene.fishStat.Add(new SceneControl.FishData { fishIndex = 1, fishSize = 0.4f, fishWeight = 20.5f });
        OpenSubmit();
        Assert.Equal("35.50", TextOf("TextSubmitScore"));
        Assert.Equal("Enter name...", TextOf("TextSubmitName/Placeholder"));
        Player.Type("TextSubmitName/Text", "Ann");
        Player.Click("BSubmit");
        Player.Wait(0.02f);
        Assert.Null(GameObject.Find("WinStats"));
        // The submitted name is saved and offered as the placeholder next time, so submitting an
        // empty field then reuses it.
        Assert.Equal("Ann", PlayerPrefs.GetString("PlayerName"));
        Assert.False(Rod.winEnable);

        OpenSubmit();
        Assert.Equal("Ann", TextOf("TextSubmitName/Placeholder"));
        Player.Click("BSubmit");
        Player.Wait(0.02f);
        Player.Choose("Menu", 3);
        Player.Wait(0.02f);
        // Both submits used the same name and weight, so two identical rows appear.
        Assert.Equal("Ann\nAnn\n", TextOf("WinScores/TextName"));
        Assert.Equal("35.50\n35.50\n", TextOf("WinScores/TextScore"));
    }

    [Fact]
    public void ABlankASpaceOrThePromptIsNotSent()
    {
        Play();
        scene.fishStat.Add(new SceneControl.FishData { fishIndex = 0, fishSize = 0.3f, fishWeight = 15 });
        OpenSubmit();
        // An empty field with no saved name closes the form but sends nothing.
        Player.Click("BSubmit");
        Assert.Null(GameObject.Find("WinStats"));
        OpenSubmit();
        Player.Type("TextSubmitName/Text", " ");
        Player.Click("BSubmit");
        OpenSubmit();
        // Typing the placeholder text itself counts as no name.
        Player.Type("TextSubmitName/Text", "Enter name...");
        Player.Click("BSubmit");
        Player.Wait(0.02f);
        Assert.DoesNotContain("log: Scores Sended!!!", Printed());
        // None of the three attempts sent a score or stored a name, and the scores window confirms
        // it.
        Assert.Equal("", PlayerPrefs.GetString("PlayerName"));
        Player.Choose("Menu", 3);
        Player.Wait(0.02f);
        Assert.Equal("", TextOf("WinScores/TextName"));
    }
}
