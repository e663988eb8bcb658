/*
 * xUnit tests that play the scene through Program.Run with the same typed commands, then read the
 * scene objects, PlayerPrefs and the static ad counters. Every test shares static state: the
 * scene's object list, PlayerPrefs, Time and the ad counters and ready flag. For that reason the
 * assembly attribute turns off parallel runs, and each test begins with Start, which clears
 * PlayerPrefs and loads a fresh scene. Ad counters are never reset, so tests compare the counts
 * before and after a command.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using ChartboostSDK;
using System;
using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests of the "GamePlay 1" scene, run through the example's own scene and command function,
/// each from cleared PlayerPrefs and a fresh load.
/// </summary>
public class GamePlayTests
{
    /// <summary>
    /// DeleteAll comes first so the scene reads default values. The load "level" asks for happens
    /// inside Run's own Screen call, so the scene is ready when this returns.
    /// </summary>
    private static void Start(int level)
    {
        PlayerPrefs.DeleteAll();
        Program.Run("level " + level);
    }

    /// <summary>
    /// False both for an inactive object and for one that does not exist, since Find skips inactive
    /// objects.
    /// </summary>
    private static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    /// <summary>
    /// Throws if the object is inactive, because Find returns null. isPlaying stays true after Play
    /// until Stop.
    /// </summary>
    private static bool Playing(string name)
    {
        return GameObject.Find(name).GetComponent<AudioSource>().isPlaying;
    }

    private static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    /// <summary>
    /// Summed because some checks only care that one ad, from either network, was shown.
    /// </summary>
    private static int UnityAdsAndAdmob()
    {
        return Advertisement.shown + AdmobManager.shown;
    }

    [Fact]
    public void LevelStartShowsPickObjectiveAndPlaysMusicUnlessTurnedOff()
    {
        Start(6);
        Assert.Equal(Constant.PickObjective6, Text("Objectivedialog"));
        // The timer panel is expected to stay hidden while the objective dialog is up.
        Assert.False(Active("TimerPanel"));
        Assert.True(Playing("GameplayMusic"));

        // True means music off. The next load makes a new GameplayMusic object, so a false result
        // means it was never played.
        Constant.SetMusicStatus(true);
        Program.Run("level 6");
        Assert.False(Playing("GameplayMusic"));
    }

    [Fact]
    public void CountdownLosesOneSecondEverySixtyFramesAndStandsStillWhilePaused()
    {
        Start(1);
        Program.Run("press CloseObjectiveDialog");
        Program.Run("wait 2");
        // Two waited seconds, 120 frames, show as 3:19.
        Assert.Equal("TIME: 3:19", Text("TimerPanel"));

        Program.Run("press OnPausePressed");
        Program.Run("wait 5");
        Program.Run("press OnResumePressed");
        Program.Run("wait 1");
        // Five paused seconds and one resumed second leave 3:18, one second past 3:19, so paused
        // frames did not count.
        Assert.Equal("TIME: 3:18", Text("TimerPanel"));
    }

    [Fact]
    public void TimeOutOpensFailDialogWithSoundAndAd()
    {
        Start(1);
        Program.Run("press CloseObjectiveDialog");
        // 199 seconds is one short of the time-out, so the level has not failed yet.
        Program.Run("wait 199");
        Assert.False(Active("LevelFail"));
        // Counters are cumulative across tests, so the count before the time-out is kept for the
        // comparison below.
        int ads = UnityAdsAndAdmob();

        Program.Run("wait 1");
        Assert.True(Active("LevelFail"));
        Assert.False(Active("TimerPanel"));
        Assert.True(Playing("FailSound"));
        Assert.Equal(ads + 1, UnityAdsAndAdmob());
    }

    [Fact]
    public void DropObjectiveShowsAndHidesTimer()
    {
        Start(2);
        Program.Run("press CloseObjectiveDialog");
        Program.Run("press ShowDropObjective");
        Assert.Equal(Constant.DropObjective2, Text("Objectivedialog"));
        Assert.False(Active("TimerPanel"));
    }

    [Fact]
    public void FinishCompletesLevelAndUnlocksOnlyFromHighestLevel()
    {
        Start(1);
        Program.Run("enter Finish Player");
        // The renderer goes off at the moment of contact, before any frame runs.
        Assert.False(GameObject.Find("Finish").GetComponent<MeshRenderer>().enabled);
        Program.Run("wait 1");
        Assert.True(Active("FinishCamera"));
        Assert.False(Active("JoyStick"));
        Assert.False(Active("LevelComplete"));
        Program.Run("wait 1");
        Assert.True(Active("LevelComplete"));
        Assert.True(Playing("CompleteSound"));
        Assert.Equal(2, PlayerPrefs.GetInt("unlockLevel"));

        // Prefs are not cleared, so unlockLevel stays 2 and level 1 is no longer the highest
        // unlocked; finishing again must leave it at 2.
        Program.Run("level 1");
        Program.Run("enter Finish PlayerT");
        Program.Run("wait 2");
        Assert.True(Active("LevelComplete"));
        Assert.Equal(2, PlayerPrefs.GetInt("unlockLevel"));
    }

    [Fact]
    public void BodyWithOtherTagFinishesNothing()
    {
        Start(1);
        // After the retag, car1 is the first active body with tag "Traffic", so that body is the
        // one that enters.
        GameObject.Find("car1").tag = "Traffic";
        Program.Run("enter Finish Traffic");
        Program.Run("wait 3");
        Assert.True(GameObject.Find("Finish").GetComponent<MeshRenderer>().enabled);
        Assert.False(Active("LevelComplete"));
    }

    [Fact]
    public void RateUsShowsOnLevelThreeUntilAnswered()
    {
        foreach (string answer in new[] { "RateUs", "RateUsLater" })
        {
            Start(3);
            Program.Run("enter Finish Player");
            Program.Run("wait 2");
            Assert.True(Active("rateUs"));
            Program.Run("press " + answer);
            Assert.False(Active("rateUs"));
            // Either answer is expected to set the rate-us flag.
            Assert.True(Constant.GetRateUsStatus());

            // Prefs are kept across the reload, so the flag set by the answer stays set.
            Program.Run("level 3");
            Program.Run("enter Finish Player");
            Program.Run("wait 2");
            Assert.True(Active("LevelComplete"));
            Assert.False(Active("rateUs"));
        }
    }

    [Fact]
    public void AdsAlternateAndHomeShowsChartboostWhenReady()
    {
        Start(1);
        List<int> networks = new List<int>();
        // Runs one command, expects exactly one ad from Unity Ads or AdMob, and records 1 for
        // Unity Ads or 0 for AdMob.
        Action<string> showsOneAd = command =>
        {
            int unity = Advertisement.shown;
            int admob = AdmobManager.shown;
            Program.Run(command);
            Assert.Equal(1, Advertisement.shown - unity + AdmobManager.shown - admob);
            networks.Add(Advertisement.shown - unity);
        };
        showsOneAd("press OnPausePressed");
        showsOneAd("press OnRestartPressed");
        Program.Run("enter Finish Player");
        showsOneAd("wait 2");
        showsOneAd("press OnRestartPressed");
        Program.Run("press CloseObjectiveDialog");
        // After the objective is closed, 200 seconds runs the timer out and fails the level.
        showsOneAd("wait 200");
        Assert.True(Active("LevelFail"));
        // Neighbouring entries must differ, so the networks alternate, even across the restarts in
        // between.
        for (int i = 1; i < networks.Count; i++)
        {
            Assert.NotEqual(networks[i - 1], networks[i]);
        }

        int chartboost = ChartboostManager.shown;
        int admobAtHome = AdmobManager.shown;
        // The finally block clears the ready flag even if the assertion fails, so it cannot leak
        // into other tests.
        try
        {
            Chartboost.interstitialReady = true;
            Program.Run("press OnHomePressed");
            Assert.Equal(chartboost + 1, ChartboostManager.shown);
        }
        finally
        {
            Chartboost.interstitialReady = false;
        }
        // Home loads MainMenu, an empty scene, so the HUD no longer exists.
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.False(Active("GamePlayHud"));

        Program.Run("level 1");
        // With no Chartboost interstitial ready, Home is expected to show AdMob instead.
        Program.Run("press OnHomePressed");
        Assert.Equal(admobAtHome + 1, AdmobManager.shown);
        Assert.Equal(chartboost + 1, ChartboostManager.shown);

        Program.Run("level 1");
        showsOneAd("press OnPausePressed");
        // The home presses are not recorded, so this pause is compared with the ad from the
        // time-out.
        Assert.NotEqual(networks[networks.Count - 2], networks[networks.Count - 1]);
    }

    [Fact]
    public void RestartReloadsSameLevelAndNextLoadsNextLevel()
    {
        Start(5);
        Program.Run("press CloseObjectiveDialog");
        Program.Run("press OnRestartPressed");
        Assert.Equal(5, PlayerPrefs.GetInt("Selected_level"));
        Assert.True(Active("Objectivedialog"));
        Assert.Equal(Constant.PickObjective5, Text("Objectivedialog"));

        Program.Run("press OnNextPressed");
        Assert.Equal(6, PlayerPrefs.GetInt("Selected_level"));
        Assert.Equal("GamePlay 1", Application.loadedLevelName);
        Assert.Equal(Constant.PickObjective6, Text("Objectivedialog"));
    }

    [Fact]
    public void StartingVehicleFollowsTheLevel()
    {
        Start(3);
        Assert.True(Active("car2"));
        Assert.False(Active("car1"));
        Assert.False(Active("car3"));
        // Level 3 starts in car2, the active car at index 1.
        Assert.Equal(1, UnityEngine.Object.FindObjectOfType<RobotTransformController>().index);
        Assert.True(Active("intoRobotButton"));

        Start(4);
        Assert.False(Active("car1") || Active("car2") || Active("car3"));
        Assert.False(Active("intoRobotButton"));
    }

    [Fact]
    public void FinishHandsOverToNextVehicleOnLevelsSevenAndNine()
    {
        // On level 7, finishing is expected to hand control to the next vehicle instead of
        // completing the level.
        Start(7);
        RobotTransformController controller = UnityEngine.Object.FindObjectOfType<RobotTransformController>();
        // As robot mode would leave them.
        controller.intoRobotButton.SetActive(false);
        controller.intoCarButton.SetActive(true);
        controller.RCCCamera.SetActive(false);
        controller.CarControls.SetActive(false);
        Program.Run("enter Finish PlayerT");
        Program.Run("wait 1");
        Assert.True(Active("FinishPath"));
        Assert.False(Active("JoyStick"));
        Program.Run("wait 1");
        Assert.True(Active("car2"));
        Assert.False(Active("car1"));
        Assert.False(Active("robot1"));
        Assert.Equal(1, controller.index);
        Assert.True(Active("intoRobotButton") && Active("RCCCamera") && Active("CarControls"));
        Assert.False(Active("intoCarButton"));
        // The camera should follow car2, the first active object tagged "Player" once car1 is
        // gone.
        Assert.Equal("car2", controller.RCCCamera.GetComponent<RCC_Camera>().playerCar.name);
        Assert.False(Active("Finish"));
        Program.Run("wait 3");
        // Three more seconds show no completion dialog, so the handover replaced it.
        Assert.False(Active("LevelComplete"));

        Start(9);
        Assert.True(Active("robot2"));
        // Finish2 is the marker given robot2, so this contact hands over from robot2 to car3.
        Program.Run("enter Finish2 PlayerT");
        Program.Run("wait 2");
        Assert.True(Active("car3"));
        Assert.False(Active("robot1") || Active("robot2"));
        Assert.Equal("car3", UnityEngine.Object.FindObjectOfType<RCC_Camera>().playerCar.name);
    }

    [Fact]
    public void MarkerTurnsTwentyDegreesASecond()
    {
        Start(1);
        float before = GameObject.Find("Finish").transform.eulerAngles.y;
        Program.Run("wait 2");
        // Two seconds of 60 frames each should turn the marker 40 degrees, compared to one decimal
        // place.
        Assert.Equal(40, GameObject.Find("Finish").transform.eulerAngles.y - before, 1);
    }

    [Fact]
    public void SavedFlagsReadBackWhatWasSet()
    {
        // Setters and getters are paired by index.
        Action<bool>[] setters =
        {
            Constant.SetPuppiesAdult, Constant.SetFriend1Status, Constant.SetFriend2Status, Constant.SetWifeStatus,
            Constant.SetMusicStatus, Constant.SetSoundStatus, Constant.SetRateUsStatus
        };
        Func<bool>[] getters =
        {
            Constant.GetPuppiesAdult, Constant.Getfriend1Status, Constant.Getfriend2Status, Constant.GetWifeStatus,
            Constant.GetMusicStatus, Constant.GetSoundStatus, Constant.GetRateUsStatus
        };
        for (int i = 0; i < setters.Length; i++)
        {
            PlayerPrefs.DeleteAll();
            Assert.False(getters[i]());
            setters[i](true);
            for (int j = 0; j < getters.Length; j++)
            {
                // Setting one flag must leave every other flag false, which catches two flags
                // stored under the same key.
                Assert.Equal(i == j, getters[j]());
            }
            setters[i](false);
            Assert.False(getters[i]());
        }
    }

    [Fact]
    public void ButtonPlaysClickUnlessSoundTurnedOff()
    {
        Start(1);
        Program.Run("press CloseObjectiveDialog");
        Assert.True(Playing("ClickSound"));

        // True means sound off. The reload makes a new ClickSound object whose isPlaying starts
        // false, so an earlier click does not carry over.
        Constant.SetSoundStatus(true);
        Program.Run("level 1");
        Program.Run("press CloseObjectiveDialog");
        Assert.False(Playing("ClickSound"));
    }
}
