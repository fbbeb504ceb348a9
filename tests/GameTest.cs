using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in's engine state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a fresh main menu with no saved data, and collects what the player prints.
/// </summary>
public abstract class GameTest : IDisposable
{
    /// <summary>The game's English title, from its own table.</summary>
    protected static readonly string Title = new GameLocal().lang[0].mainMenu[0];

    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Player.Axis("Horizontal", 0);
        Player.Axis("Vertical", 0);
        Player.Mouse(false);
        Load("MainMenu");
    }

    public virtual void Dispose() => Console.SetOut(console);

    /// <summary>Loads the scene and runs its first two frames (build and Awake, then Start).</summary>
    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Player.Wait(0.04f);
    }

    /// <summary>The lines printed so far, and forgets them.</summary>
    protected string[] Printed()
    {
        string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
        output.GetStringBuilder().Clear();
        return lines;
    }

    /// <summary>The text of an active object, by its name or by its parent's name and a path below it.</summary>
    protected static string TextOf(string path)
    {
        string[] parts = path.Split('/', 2);
        Transform t = GameObject.Find(parts[0]).transform;
        return (parts.Length > 1 ? t.Find(parts[1]) : t).GetComponent<Text>().text;
    }
}
