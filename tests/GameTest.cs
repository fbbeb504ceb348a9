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

    public void Dispose() => Console.SetOut(console);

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

    protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;
}
