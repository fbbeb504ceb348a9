using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does the engine's part and no more. It loads scene MainMenu and hands the console to
/// the stand-in's player.
/// </summary>
public static class Program
{
    public static void Main()
    {
        SceneManager.LoadScene("MainMenu");
        Player.Run(System.Console.In);
    }
}
