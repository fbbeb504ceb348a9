using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IslandTests : IslandTest
{
    [Fact]
    public void PlayLoadsTheSceneWithTheSavedGearAndTheHud()
    {
        // Boat 2 with its Boat2 flag, and Lure 4 with its Lure4 flag, are the chosen and owned
        // gear. The test expects the object "Boat 3" for boat index 2. Rod is unset, so it reads 0
        // and the test expects "Rod 1".
        PlayerPrefs.SetInt("Boat", 2);
        PlayerPrefs.SetInt("Boat2", 1);
        PlayerPrefs.SetInt("Lure", 4);
        PlayerPrefs.SetInt("Lure4", 1);
        PlayerPrefs.SetFloat("Cost", 12.5f);
        Printed();
        Play();
        Assert.Contains("scene: Island1", Printed());
        Assert.NotNull(GameObject.Find("Boat 3"));
        Assert.NotNull(GameObject.Find("Rod 1"));
        Assert.Equal(new LuresDesk().lures[4].specification, Rod.bait.GetComponent<BaitSet>().forFish);
        // The saved cost 12.5 is expected to show with two decimals.
        Assert.Equal("Total cost 12.50", TextOf("TextCost"));
        Assert.Equal("Boats|Rods|Lures|Scores|Statistics|More games|Exit|__^__",
            string.Join("|", GameObject.Find("Menu").GetComponent<Dropdown>().options.Select(o => o.text)));
        // The test expects one marker Image per fish plus one more.
        Assert.Equal(scene.fishCount + 1, GameObject.Find("SonarMarkers").GetComponentsInChildren<Image>().Length);
    }

    [Fact]
    public void GearThatIsNeitherOwnedNorUnlockedFallsBackToNumberZero()
    {
        // None of these choices has its owned flag set, so each is expected to be saved back as 0.
        // The objects are then "Boat 1" and "Rod 1", and the bait takes lures[0]'s specification.
        // No Cost was saved here, and the cost text is expected to be off.
        PlayerPrefs.SetInt("Boat", 1);
        PlayerPrefs.SetInt("Rod", 2);
        PlayerPrefs.SetInt("Lure", 7);
        Play();
        Assert.NotNull(GameObject.Find("Boat 1"));
        Assert.NotNull(GameObject.Find("Rod 1"));
        Assert.Equal(new[] { 0, 0, 0 }, new[] { "Boat", "Rod", "Lure" }.Select(PlayerPrefs.GetInt));
        Assert.Equal(new LuresDesk().lures[0].specification, Rod.bait.GetComponent<BaitSet>().forFish);
        Assert.False(GameObject.Find("TextCost").GetComponent<Text>().enabled);
    }

    [Fact]
    public void EveryThirdStartShowsAnAdThatPausesTimeAndSoundForItsLength()
    {
        Play();
        Load("Island1");
        // Play and the two Loads make three starts. The ad must appear only on the third, after
        // which the start counter is back at 0.
        Player.Wait(0.02f);
        Assert.DoesNotContain("ad: shown", Printed());
        Load("Island1");
        Assert.Contains("ad: shown", Printed());
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        // The Advertisement stub never reports an ad as showing. One frame later, time and sound
        // are expected to run again.
        Player.Wait(0.02f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.Equal(0, PlayerPrefs.GetInt("PlaceStartCount"));
    }

    [Fact]
    public void ArrowKeysDriveSteerAndBrakeTheBoat()
    {
        Play();
        Transform boat = scene.boat.transform;
        Vector3 start = boat.position, forward = boat.forward;
        Player.Axis("Vertical", 1);
        // Three seconds is 150 frames at full throttle. The boat must cover 3 to 6 units and stay
        // within 0.7 of its starting forward direction.
        Player.Wait(3);
        Assert.InRange(Vector3.Distance(start, boat.position), 3, 6);
        Vector3 moved = boat.position - start;
        Assert.True(Vector3.Distance(forward * moved.magnitude, moved) < 0.7f);
        Assert.True(boat.GetComponent<AudioSource>().pitch > 0.5f);

        float heading = boat.eulerAngles.y;
        Player.Axis("Horizontal", 1);
        Player.Wait(1);
        Assert.InRange(boat.eulerAngles.y - heading, 1, 90);

        Player.Axis("Horizontal", 0);
        Player.Axis("Vertical", 0);
        Player.Wait(2);
        // With both axes at 0 for two seconds, the boat is expected to almost stop.
        Assert.True(boat.GetComponent<Rigidbody>().velocity.magnitude < 0.05f);
    }

    [Fact]
    public void TheIslandAheadPushesTheBoatBackAndAFastHitSounds()
    {
        Play();
        Transform boat = scene.boat.transform;
        Player.Axis("Vertical", 1);
        Printed();
        float nearest = boat.position.x;
        // 20 / 0.02 gives 1000 single frames. The loop tracks the smallest x the boat reached,
        // which must not pass 132.6 by more than 0.01. The boat must also end more than a unit
        // back from that point.
        for (int i = 0; i < 20 / 0.02f; i++)
        {
            Player.Wait(0.02f);
            nearest = System.Math.Min(nearest, boat.position.x);
        }
        Player.Axis("Vertical", 0);
        Assert.Contains("sound: BoatToWater", Printed());
        Assert.True(nearest >= 132.6f - 0.01f);
        Assert.True(boat.position.x > nearest + 1);
    }

    [Fact]
    public void DraggingTheCursorThrowsTheBaitTowardTheWaterUnderIt()
    {
        Play();
        Vector3 home = Rod.bait.position;
        // The drag goes to screen point (480, 150). Once the cast is made, CursorGui no longer
        // exists, so the second drag at the end finds nothing and returns false.
        Assert.True(Player.Drag("CursorGui", 480, 150));
        Assert.Null(GameObject.Find("CursorGui"));
        Assert.True(Rod.fishingState);
        Player.Wait(3);
        Vector3 bait = Rod.bait.position;
        Assert.True(bait.y < 0);
        Assert.True(Vector3.Distance(bait, home) > 2);
        Assert.NotNull(GameObject.Find("SplashFish(Clone)"));
        Assert.False(Player.Drag("CursorGui", 480, 150));
    }

    [Fact]
    public void AFishOfALureTypeNearTheBaitSwimsToItAndBites()
    {
        Play();
        CastToFish("Snapper");
        Assert.True(WaitFor(() => Rod.fishCaught, 5));
        Assert.NotNull(GameObject.Find("CaughtIndicator(Clone)"));
        Assert.True(GameObject.Find("TextDistToFish").GetComponent<Text>().enabled);
    }

    [Fact]
    public void AFishWhoseTypeTheLureDoesNotListLeavesTheBait()
    {
        Play();
        // The test expects a Marlin not to be among the fish the lure lists, so it never bites.
        CastToFish("Marlin");
        Assert.False(WaitFor(() => Rod.fishCaught, 5));
    }

    [Fact]
    public void TooMuchTensionFreesTheFishForThirtySeconds()
    {
        Play();
        // A slip distance of 1000 keeps the hooked fish from escaping by distance, so only tension
        // can free it.
        scene.fishSlipDistance = 1000;
        FishSet fish = CastToFish("Snapper");
        Assert.True(WaitFor(() => Rod.fishCaught, 5));
        // A 40 mass pulled while the reel is held is expected to raise tension until fishFail is
        // set. fishFail must still hold at 29.5 seconds and be cleared by 30.5.
        fish.GetComponent<Rigidbody>().mass = 40;
        Player.Mouse(true);
        Assert.True(WaitFor(() => fish.fishFail, 20));
        Player.Mouse(false);
        Assert.False(Rod.fishCaught);
        Player.Wait(29.5f);
        Assert.True(fish.fishFail);
        Player.Wait(1);
        Assert.False(fish.fishFail);
    }

    [Fact]
    public void AHookedFishHeldCloseForFivePlusItsSizeSecondsIsLanded()
    {
        Play();
        FishSet fish = CastToFish("Snapper");
        Assert.True(WaitFor(() => Rod.fishCaught, 5));
        fish.GetComponent<Rigidbody>().mass = 10;
        float size = fish.fishSize, weight = fish.fishWeight, cost = fish.fishCost;
        Player.Mouse(true);
        // For a size of 0.4, the fish counts as close under 2.7 + 0.6 / 2 = 3.0 units and must be
        // held 5.4 seconds. It must not be landed at 5.2 seconds, and it must be landed within the
        // next 0.4.
        Assert.True(WaitFor(() => Rod.baitDistance < 2.7f + (1 - size) / 2, 60));
        Assert.True(Vector3.Distance(fish.transform.position, Rod.baitTarget.position) < 3);
        Player.Wait(5 + size - 0.2f);
        Assert.Empty(scene.fishStat);
        Assert.True(WaitFor(() => scene.fishStat.Count == 1, 0.4f));
        Player.Mouse(false);

        Assert.Equal(weight, scene.fishStat[0].fishWeight);
        Assert.Equal(cost, PlayerPrefs.GetFloat("Cost"), 3);
        Assert.Equal("Total cost " + cost.ToString("0.00"), TextOf("TextCost"));
        FishInfo info = GameObject.Find("FishInfo(Clone)").GetComponent<FishInfo>();
        Assert.Equal(fish.fishName, info.fishName.text);
        Assert.Equal("weight " + weight.ToString("0.00"), info.fishWeight.text);
        Assert.Equal("cost " + cost.ToString("0.00"), info.fishCost.text);
        // The landed fish is expected to test false through Object's bool conversion, and only one
        // fish object may remain.
        Assert.Null(fish ? fish : null);
        Assert.Single(Fishes());
        Assert.NotNull(GameObject.Find("CursorGui"));
        Assert.False(Rod.fishCaught);
    }

    [Fact]
    public void AHookedFishSwitchedOffAndOnAgainBitesAgain()
    {
        Play();
        CastToFish("Snapper");
        Assert.True(WaitFor(() => Rod.fishCaught, 5));
        // A slip distance of 1 drops the hooked fish within one frame. Raising it to 30 lets the
        // same fish bite again within a second.
        scene.fishSlipDistance = 1;
        Player.Wait(0.02f);
        Assert.False(Rod.fishCaught);
        scene.fishSlipDistance = 30;
        Assert.True(WaitFor(() => Rod.fishCaught, 1));
    }

    [Fact]
    public void ReelingInWithNoFishEndsTheCast()
    {
        Play();
        Player.Drag("CursorGui", 480, 150);
        Player.Wait(2);
        Player.Mouse(true);
        // With no fish on the line, holding the reel must end the cast within 15 seconds and bring
        // the cursor back without adding a catch.
        Assert.True(WaitFor(() => !Rod.fishingState, 15));
        Player.Mouse(false);
        Assert.NotNull(GameObject.Find("CursorGui"));
        Assert.Empty(scene.fishStat);
    }

    [Fact]
    public void FishFarFromTheBoatAreSwitchedOffAndBackOnNearIt()
    {
        Play();
        GameObject fish = Fishes()[0];
        // At 40 units from the boat the fish is switched off within a frame. At 10 units it is
        // switched back on.
        fish.transform.position = scene.boat.transform.position + new Vector3(40, -2, 0);
        Player.Wait(0.02f);
        Assert.False(fish.activeSelf);
        fish.transform.position = scene.boat.transform.position + new Vector3(10, -2, 0);
        Player.Wait(0.02f);
        Assert.True(fish.activeSelf);
    }

    [Fact]
    public void FishTurnAwayFromWhatTheirSensorsHitAndSplashesFaceTheBoat()
    {
        Play();
        scene.fishSlipDistance = 1000;
        Transform fish = Fishes()[0].transform;
        // The fish is placed half its x scale beyond x 132.6, facing 270 degrees. After 0.5
        // seconds its heading must have turned more than 2 degrees away.
        fish.position = new Vector3(132.6f + 0.5f * fish.localScale.x, -1, 133.9f);
        fish.rotation = Quaternion.Euler(0, 270, 0);
        Player.Wait(0.5f);
        Assert.True(System.Math.Abs(fish.eulerAngles.y - 270) > 2);

        Player.Drag("CursorGui", 480, 150);
        Player.Wait(3);
        Transform splash = GameObject.Find("SplashFish(Clone)").transform;
        Vector3 toBoat = (scene.boat.transform.position - splash.position).normalized;
        // The splash's forward direction must match the unit direction to the boat within 0.01.
        Assert.True(Vector3.Distance(splash.forward, toBoat) < 0.01f);
    }
}
