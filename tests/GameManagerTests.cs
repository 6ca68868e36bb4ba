using System;
using System.IO;
using MadLevelManager;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine stand-in's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads its level with the start's own scene builder and runs it in the engine
/// stand-in's frames, so it goes through GameManager as the program joins it.
/// </summary>
public class GameManagerTests
{
    /// <summary>
    /// The ten level arguments, in the order that the tests' per-level expectation arrays are
    /// indexed.
    /// </summary>
    static readonly string[] Levels = { "L1", "L2", "L3", "L4", "L5", "L6", "L7", "L8", "L9", "L10" };
    readonly StringWriter log = new StringWriter();

    public GameManagerTests()
    {
        Console.SetOut(log);
        // Start reads the chosen car in the first frame, so the choice must be set before Load.
        gameplay.count = 0;
    }

    /// <summary>
    /// What was logged since the last call.
    /// </summary>
    string Log()
    {
        string text = log.ToString();
        // Clearing the builder makes each call return only what was logged after the previous
        // call.
        log.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>
    /// Loads the level and plays past its rate-us and start popups.
    /// </summary>
    static GameManager Started(string level, bool android = false)
    {
        GameManager game = Program.Load(level, android);
        // Convert.ToInt32 rounds, so 2.1 s is 21 frames of 0.1 s even though the float quotient is
        // not exactly 21.
        Program.Wait(2.1f);
        if (game.popup.activeSelf)
        {
            game.OkPopup();
        }
        Program.Wait(4f);
        // Called whether or not the start popup is showing yet.
        game.Startpopup();
        return game;
    }

    static void AssertCamsAt(GameManager game, GameObject place)
    {
        Assert.True(game.CAMS.activeSelf);
        // Vector3 is a struct with no Equals of its own, so these compare all three fields
        // exactly.
        Assert.Equal(place.transform.position, game.CAMS.transform.position);
        Assert.Equal(place.transform.eulerAngles, game.CAMS.transform.eulerAngles);
    }

    [Fact]
    public void EachLevelPlacesTheChosenCarAndSpawnAndSetsItsTimeLimit()
    {
        // Index into the Dpostion and spawnedObject rows per level; Build puts Dpostion[5] at
        // (50.0, 0.0, 300.0) facing (3.0, 100.0, 0.0), so L9 expects the car there.
        int[] place = { 0, 1, 2, 3, 4, 5, 6, 7, 5, 6 };
        int[] limit = { 20, 20, 20, 150, 175, 200, 200, 300, 200, 200 };
        for (int chosen = 0; chosen < 2; chosen++)
        {
            gameplay.count = chosen;
            for (int i = 0; i < Levels.Length; i++)
            {
                GameManager game = Program.Load(Levels[i], false);
                Transform car = game.players[chosen].transform;
                Assert.Equal(game.Dpostion[place[i]].transform.position, car.position);
                Assert.Equal(game.Dpostion[place[i]].transform.eulerAngles.y, car.eulerAngles.y);
                Assert.Equal(chosen.ToString(), Program.On(game.players));
                Assert.Equal(place[i].ToString(), Program.On(game.spawnedObject));
                Assert.Same(car, game.cam.GetComponent<VehicleCamera>().target);
                // The timer text is the limit with a leading space, e.g. " 20" for L1.
                Assert.Equal(" " + limit[i], game.TimeLeft.text);
                Assert.Equal("", Program.On(new[] { game.sucess, game.failer, game.paused, game.popup, game.startpopup }));
                Assert.Equal(1, Time.timeScale);
            }
        }
    }

    [Fact]
    public void IntroCameraStandsAtCamposSThenDummiesShowAndButtShowsCamposE()
    {
        // The intro camera's campos index per level; after butt the test expects the next one, s +
        // 1, which stays within the 16-object row.
        int[] s = { 0, 2, 4, 6, 8, 10, 12, 14, 10, 12 };
        string[] extras = { "9", "5", "9", "3 5", "4 5 9", "9", "3 4 9", "9", "9", "3 4 9" };
        for (int i = 0; i < Levels.Length; i++)
        {
            GameManager game = Program.Load(Levels[i], false);
            AssertCamsAt(game, game.campos[s[i]]);
            Program.Wait(2.1f);
            Assert.Equal(Levels[i] == "L3", game.popup.activeSelf);
            if (game.popup.activeSelf)
            {
                game.OkPopup();
            }
            // This check and the next one 0.3 s later bracket the moment the intro camera goes off
            // and the dummies show.
            Program.Wait(2.8f);
            Assert.True(game.CAMS.activeSelf);
            Assert.Equal("", Program.On(game.dummy));
            Program.Wait(0.3f);
            Assert.False(game.CAMS.activeSelf);
            Assert.Equal("0 1 2 " + extras[i], Program.On(game.dummy));
            Program.Wait(1f);
            game.Startpopup();
            game.butt();
            AssertCamsAt(game, game.campos[s[i] + 1]);
            // The butt view is expected to last about 5 s: still on at 4.9, off by 5.1.
            Program.Wait(4.9f);
            Assert.True(game.CAMS.activeSelf);
            Program.Wait(0.2f);
            Assert.False(game.CAMS.activeSelf);
        }
    }

    [Fact]
    public void StartPopupStopsTheGameAfter6sUntilStartpopupShowsChartboost()
    {
        GameManager game = Program.Load("L1", false);
        // Load has run one 0.1 s frame, so 5.9 more reaches 6.0 s and the next 0.2 reaches 6.2 s,
        // either side of the expected moment.
        Program.Wait(5.9f);
        Assert.False(game.startpopup.activeSelf);
        Program.Wait(0.2f);
        Assert.True(game.startpopup.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Log();
        game.Startpopup();
        Assert.False(game.startpopup.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("Chartboost: showed interstitial at HomeScreen", Log());
    }

    [Fact]
    public void RateUsOnL3StopsTheGameAndHoldsIntroAndStartPopupUntilOkPopup()
    {
        GameManager game = Program.Load("L3", false);
        Program.Wait(1.9f);
        Assert.False(game.popup.activeSelf);
        Program.Wait(0.2f);
        Assert.True(game.popup.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // With timeScale 0, Engine.Frame adds no scaled time, so ten seconds of frames resume no
        // coroutine and the intro camera stays on.
        Program.Wait(10f);
        Assert.True(game.CAMS.activeSelf);
        Assert.False(game.startpopup.activeSelf);
        game.OkPopup();
        Assert.False(game.popup.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Program.Wait(3.1f);
        Assert.False(game.CAMS.activeSelf);
        Program.Wait(1f);
        Assert.True(game.startpopup.activeSelf);
    }

    [Fact]
    public void CountdownStandsStillWhilePausedAndFailsAtZero()
    {
        GameManager game = Program.Load("L1", false);
        Assert.Equal(" 20", game.TimeLeft.text);
        Program.Wait(5f);
        Assert.Equal(" 15", game.TimeLeft.text);
        game.Pued();
        Assert.True(game.paused.activeSelf);
        Assert.Equal(0, Time.timeScale);
        float left = game.timeRe;
        // Paused frames have deltaTime 0, so the remaining time must not change.
        Program.Wait(3f);
        Assert.Equal(left, game.timeRe);
        game.Resume();
        Assert.False(game.paused.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Program.Wait(1.5f);
        game.Startpopup();
        // These two checks bracket the moment the 20 s limit runs out, counting only unpaused
        // time.
        Program.Wait(13.8f);
        Assert.False(game.failer.activeSelf);
        Program.Wait(0.3f);
        Assert.True(game.failer.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void AliPlaysTheFailClipThenShowsTheFailPanelAfter1s()
    {
        GameManager game = Started("L1");
        Log();
        game.ali();
        Assert.Contains("AudioSource: played Fal", Log());
        Program.Wait(0.9f);
        Assert.False(game.failer.activeSelf);
        Program.Wait(0.2f);
        Assert.True(game.failer.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void WinShowsTheWinPanelAfter8sAndMarksTheLevelCompletedOnce()
    {
        GameManager game = Started("L4");
        // The profile dictionary is static and kept across tests, so it is emptied before the win.
        MadLevelProfile.completedLevels.Clear();
        Log();
        Program.Command("win");
        Program.Wait(7.8f);
        Assert.False(game.sucess.activeSelf);
        Program.Wait(0.4f);
        Assert.True(game.sucess.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(MadLevelProfile.completedLevels["Level 4"]);
        // Frames keep running after the win, yet exactly one profile line is expected.
        Assert.Single(Log().Split('\n'), line => line.StartsWith("MadLevelProfile"));
    }

    [Fact]
    public void AsAndroidPlayerEachWinFallsBackToTheAdItsAddPicks()
    {
        string[] shown = { "AdManager", "Facebook", "AppLovin", "Heyzap", "Facebook", "AdManager", "Facebook", "AppLovin", "Heyzap", "Facebook" };
        for (int i = 0; i < Levels.Length; i++)
        {
            // Each Started logs Unity Ads initialised again, which makes its interstitial ready,
            // so it is used up on every level.
            Started(Levels[i], true);
            // Unity Ads used up, so Add1, Add3 and Add4 take their other service.
            Advertisement.Show();
            Log();
            Program.Command("win");
            // The array gives, per level, the service whose interstitial the win is expected to
            // show within 1.7 s.
            Program.Wait(1.7f);
            Assert.Contains(shown[i] + ": showed interstitial", Log());
        }
    }

    [Fact]
    public void AsAndroidPlayerStartSetsUpTheAdsAndWinPuedAndRestartShowTheirs()
    {
        Log();
        GameManager game = Started("L1", true);
        string setUp = Log();
        foreach (string ready in new[] { "Unity Ads: initialized", "AdManager: loaded", "Heyzap: fetched", "AppLovin: preloaded", "Facebook: loaded" })
        {
            Assert.Contains(ready, setUp);
        }
        Program.Command("win");
        Program.Wait(1.7f);
        Assert.Contains("Unity Ads: showed interstitial", Log());
        game.Pued();
        Assert.Contains("Heyzap: showed interstitial", Log());
        game.Resume();
        game.Pued();
        Assert.Contains("AdManager: showed interstitial", Log());
        game.Restart();
        Assert.Contains("AppLovin: showed interstitial", Log());
    }

    [Fact]
    public void OnThisMachinesPlatformNoAndroidOnlyAdCallRuns()
    {
        Log();
        GameManager game = Started("L1");
        Program.Command("win");
        Program.Wait(2f);
        game.Pued();
        // Chartboost is left out of the pattern, as the start popup shows it on any platform.
        Assert.DoesNotMatch("Unity Ads|AdManager|Heyzap|AppLovin|Facebook", Log());
    }

    [Fact]
    public void ActorsShowsTheLevelsEndCharacterAndDDItsExtraDummy()
    {
        string[] endchar = { "0", "1", "2", "3", "4", "5", "6", "7", "5", "6" };
        for (int i = 0; i < Levels.Length; i++)
        {
            GameManager game = Program.Load(Levels[i], false);
            Assert.Equal("", Program.On(game.endchar));
            game.actors();
            Assert.Equal(endchar[i], Program.On(game.endchar));
            game.DD();
            // Load runs only one frame, before the intro shows any dummies, so the row reflects DD
            // alone.
            Assert.Equal(i == 0 ? "9" : i == 1 ? "5" : "", Program.On(game.dummy));
        }
    }

    [Fact]
    public void UpdateTargetAddsIntoM()
    {
        GameManager game = Program.Load("L1", false);
        // Command parses each further word as an int and invokes the public method by reflection.
        Program.Command("updateTarget 3");
        Program.Command("updateTarget 4");
        Assert.Equal(7, game.m);
    }

    [Fact]
    public void MainMenuNextRestartAndRateButtons()
    {
        Program.Load("L1", false);
        Log();
        Program.Command("MainManu");
        Assert.Contains("AdManager: banner hidden", Log());
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // MainMenu is not the level scene, so Engine.Load clears the objects and Game finds none.
        Assert.Null(Program.Game);

        Program.Load("L1", false).Next();
        Assert.Equal("MadLevel", Application.loadedLevelName);

        GameManager game = Program.Load("L1", false);
        game.ali();
        Program.Wait(1.1f);
        Assert.Equal(0, Time.timeScale);
        Log();
        Program.Command("Restart");
        // Either service may be expected here.
        Assert.Matches("AppLovin: showed|Heyzap: (showed|no interstitial)", Log());
        GameManager again = Program.Game;
        Assert.NotSame(game, again);
        // Command ran one frame on seeing a new GameManager, so Start has already reset the timer.
        Assert.Equal(" 20", again.TimeLeft.text);
        Assert.False(again.failer.activeSelf);
        Assert.Equal(1, Time.timeScale);

        again.Rate();
        // Rate is expected to open the store page built from Adpack's package name.
        Assert.Contains("OpenURL market://details?id=" + Adpack.PACKAGE_NAME, Log());
    }
}
