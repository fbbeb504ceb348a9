using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Starts the fishing scene from the main menu's Play button.</summary>
public abstract class IslandTest : GameTest
{
    protected SceneControl scene;

    protected RodSet Rod => scene.rodSet;

    protected void Play()
    {
        Player.Click("BPlay");
        Player.Wait(0.04f);
        scene = GameObject.Find("SceneControl").GetComponent<SceneControl>();
    }

    protected List<GameObject> Fishes() =>
        (List<GameObject>)typeof(SceneControl).GetField("fishArray", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scene);

    /// <summary>Casts, waits for the bait to sink, and brings the scene's fish, of the given type, beside it.</summary>
    protected FishSet CastToFish(string fishType)
    {
        Player.Drag("CursorGui", 480, 150);
        Player.Wait(3);
        FishSet fish = Fishes()[0].GetComponent<FishSet>();
        fish.fishType = fishType;
        fish.gameObject.SetActive(true);
        fish.transform.position = Rod.bait.position + new Vector3(2, 0, 0);
        return fish;
    }

    /// <summary>Runs frames until the condition holds or the seconds run out; true if it held.</summary>
    protected static bool WaitFor(System.Func<bool> condition, float seconds)
    {
        for (int i = 0; i < seconds / 0.02f && !condition(); i++)
            Player.Wait(0.02f);
        return condition();
    }
}
