/*
 * Checks the game end to end by building its scenes through Program and the Play helpers and
 * driving them with the command lines that Program.Command reads. Assertions then check which
 * objects are active, the saved PlayerPrefs, Time.timeScale, AudioListener.pause and the printed
 * lines that Run returns. Engine, prefs and ad state are static and shared, so every test begins
 * with a call to Fresh, Menu or Level. Time passes in whole 1/60 s frames, and several tests wait
 * just under and then just over a delay, such as 0.9 s and then 0.15 s, to pin down when a change
 * happens.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class GameTests
{
    /// <summary>
    /// Reads the enabled flag of the first component of type T on the object at that path. An
    /// object without such a component makes this throw.
    /// </summary>
    static bool Enabled<T>(string path) where T : Behaviour
    {
        return Get(path).GetComponent<T>().enabled;
    }

    [Fact]
    public void LaunchResetsTheRunAndShowsTheMainMenu()
    {
        // Values left over from an earlier run are expected to be reset by launching: CLevel,
        // Levels and Restart1 to 0, and Main to 1.
        Fresh();
        PlayerPrefs.SetInt("CLevel", 4);
        PlayerPrefs.SetInt("Levels", 1);
        PlayerPrefs.SetInt("Restart1", 1);
        PlayerPrefs.SetInt("Main", 0);
        Program.Launch();
        string shown = Run("wait 1");
        Assert.Contains("load Scene", shown);
        // Select keeps the order of the key list, so the expected array lines up with it key by
        // key.
        Assert.Equal(new[] { 0, 0, 0, 1 }, new[] { "CLevel", "Levels", "Restart1", "Main" }.Select(PlayerPrefs.GetInt));
        Assert.True(On("Canvas/MainMenuPannel") && On("Canvas/MainMenuAnim/Car1"));
        Assert.False(On("RCCMainCamera") || On("Canvas/LevelsPannel"));
        Assert.True(Enabled<AudioListener>("AudioListener1"));
        Assert.Contains("banner defaultBanner Banner TOP_LEFT", shown);
        Assert.Empty(Levels());
    }

    [Fact]
    public void AdsStartOnceAndTheReloadedCopyRemovesItself()
    {
        Menu();
        // Once the menu is reached, AD_IDS.once is expected to be true. The AD_IDS built again by
        // the reload to the menu is then expected to leave the scene, which Report prints as
        // "-AD_IDS".
        Assert.True(AD_IDS.once);
        Assert.True(UnityEngine.Advertisements.Advertisement.IsReady());
        Assert.True(admob.Admob.Instance().isInterstitialReady());
        Assert.Contains("-AD_IDS", Run("tap ButtonsCode.MainMenu", "wait 1"));
        Assert.Null(Get("AD_IDS"));
    }

    [Fact]
    public void PlayOpensTheLevelPanel()
    {
        Menu();
        Run("tap ButtonsCode.Play", "wait 2");
        Assert.True(On("Canvas/LevelsPannel"));
        Assert.False(On("Canvas/MainMenuPannel") || On("Canvas/MainMenuAnim"));
    }

    [Fact]
    public void TheLevelPanelHidesOnlyTheUnlockedLocks()
    {
        Fresh();
        PlayerPrefs.SetInt("Lock3", 1);
        PlayerPrefs.SetInt("Lock7", 1);
        Program.Launch();
        Run("wait 1", "tap ButtonsCode.Play", "wait 2");
        // Range(2, 9) covers Lock2 to Lock10. With Lock3 and Lock7 saved as 1, only those two
        // locks are expected to be hidden.
        string[] open = Enumerable.Range(2, 9).Where(i => !On("Canvas/LevelsPannel/Lock" + i)).Select(i => "Lock" + i).ToArray();
        Assert.Equal(new[] { "Lock3", "Lock7" }, open);
    }

    [Fact]
    public void ALevelOpensAfterOneSecondOfLoading()
    {
        Menu();
        Run("tap ButtonsCode.Play", "wait 2", "tap SelectLevel.Level3");
        Assert.True(On("Canvas/LoadingPannel"));
        // 0.9 s is 54 frames and 0.15 s is a further 9, so the level must appear between 0.9 s and
        // 1.05 s after the tap.
        Run("wait 0.9");
        Assert.Empty(Levels());
        Run("wait 0.15");
        Assert.Equal(new[] { "Level3" }, Levels());
        Assert.True(On("RCCMainCamera"));
        Assert.Equal(3, PlayerPrefs.GetInt("CLevel"));
        Assert.False(On("Canvas/LevelsPannel") || On("Canvas/LoadingPannel"));
    }

    [Fact]
    public void BackReturnsToTheMainMenu()
    {
        Menu();
        Run("tap ButtonsCode.Play", "wait 2", "tap SelectLevel.Back", "wait 1");
        Assert.True(On("Canvas/MainMenuPannel"));
        Assert.False(On("Canvas/LevelsPannel"));
        Assert.Equal(0, PlayerPrefs.GetInt("CLevel"));
    }

    [Fact]
    public void TheIntroGivesWayToControlsAndTimer()
    {
        Level(2, "1.05");
        Assert.True(On("Level2/Start_Pannel") && On("Level2/Next") && On("Level2/StartPoint"));
        Assert.False(On("Canvas/ControlPannel") || On("Level2/Time_Pannel"));
        // The intro is checked first and then again after 3.05 s, just past the StartPannel Time
        // of 3 set in Scenes.Level.
        string shown = Run("wait 3.05");
        Assert.Contains("analytics level_start_V18 [level_index, 2]", shown);
        Assert.True(On("Canvas/ControlPannel") && On("Level2/Time_Pannel"));
        Assert.False(On("Level2/Start_Pannel"));
    }

    [Fact]
    public void TheStartLineOpensTheFinish()
    {
        Level(1);
        // The touch runs no frame of its own. The 1.05 s wait covers StartPoint's delay of 0.5 s.
        Run("touch StartPoint Prado", "wait 1.05");
        Assert.True(On("Level1/FinishPoint"));
        Assert.False(On("Level1/StartPoint"));
    }

    [Fact]
    public void TheTimerCountsDownToGameOver()
    {
        Level(1);
        Text display = Get("Level1/Time_Pannel").GetComponent<Text>();
        Run("wait 1");
        // The display reads 01:00 after one second and 00:59 after two. Another 61 seconds take it
        // past the end of the 60-second timer.
        Assert.Equal("01:00", display.text);
        Run("wait 1");
        Assert.Equal("00:59", display.text);
        string shown = Run("wait 61");
        Assert.True(On("Level1/GameOver"));
        Assert.Contains("unity ad", shown);
        Assert.Contains("banner Medium MediumRectangle BOTTOM_LEFT", shown);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void WinningPlaysTheWinSequenceOnce()
    {
        Level(1);
        Run("touch StartPoint Prado", "wait 1.05");
        // The finish is touched twice in a row to check that the win is counted only once.
        string shown = Run("touch FinishPoint Prado", "touch FinishPoint Prado", "wait 0.1");
        Assert.Equal(1, Count(shown, "analytics level_complete_V18 [level_index, 1]"));
        Assert.True(On("Level1/YouWin"));
        Assert.False(On("Canvas/ControlPannel"));
        Run("wait 0.5");
        Assert.True(Get("Level1/Prado").GetComponent<Rigidbody>().isKinematic);
        // A third touch after the win must not start the sequence again, so the whole run shows
        // one ad and one analytics line.
        shown += Run("touch FinishPoint Prado", "wait 4");
        Assert.Equal(1, Count(shown, "unity ad"));
        Assert.Equal(1, Count(shown, "analytics"));
        Assert.Contains("banner Medium MediumRectangle BOTTOM_LEFT", shown);
        Assert.True(On("Level1/LevelComplete"));
        Assert.False(On("Level1/YouWin") || On("Level1/Prado"));
    }

    [Fact]
    public void WinningUnlocksTheNextLevel()
    {
        Level(1);
        Win();
        Assert.Equal(1, PlayerPrefs.GetInt("Lock2"));
        Run("tap ButtonsCode.MainMenu", "wait 1", "tap ButtonsCode.Play", "wait 2");
        // Lock2 is hidden once level 1's PlayerPref1 has saved it, while Lock3 stays shown.
        Assert.False(On("Canvas/LevelsPannel/Lock2"));
        Assert.True(On("Canvas/LevelsPannel/Lock3"));
    }

    [Fact]
    public void AnAICarShowsThenDrivesAfterItsTime()
    {
        Level(1, "1.05");
        Assert.True(On("Level1/EnemyCar") && On("Level1/EnemyCar2"));
        Assert.False(Enabled<RCC_AICarController>("Level1/EnemyCar"));
        Run("wait 3.05");
        Assert.True(Enabled<RCC_AICarController>("Level1/EnemyCar") && Enabled<RCC_AICarController>("Level1/EnemyCar2"));
    }

    [Fact]
    public void AnAICarAtTheFinishSwapsFinishForLoseAndStops()
    {
        Level(1);
        // Prado reaching EnemyFinish must change nothing, because only an AI car counts there.
        Run("touch StartPoint Prado", "wait 1.05", "touch EnemyFinish Prado", "wait 3");
        Assert.True(On("Level1/FinishPoint"));
        Assert.False(On("Level1/LosePoint"));
        // The swap is expected within 1.9 s, and the stop only once 2.05 s have passed, matching
        // the Time of 2 given to EnemyFinish2. EnemyCar must not be stopped by EnemyCar2's
        // arrival.
        Run("touch EnemyFinish EnemyCar2", "wait 1.9");
        Assert.True(On("Level1/LosePoint"));
        Assert.False(On("Level1/FinishPoint"));
        Assert.True(Enabled<RCC_AICarController>("Level1/EnemyCar2"));
        Run("wait 0.15");
        Assert.True(Stopped("Level1/EnemyCar2"));
        Assert.False(Stopped("Level1/EnemyCar"));
        Run("touch EnemyFinish EnemyCar", "wait 2.05");
        Assert.True(Stopped("Level1/EnemyCar"));
    }

    static bool Stopped(string car)
    {
        // A stopped AI car has both of its controllers disabled and a kinematic Rigidbody.
        return !Enabled<RCC_AICarController>(car) && !Enabled<RCC_CarControllerV3>(car) && Get(car).GetComponent<Rigidbody>().isKinematic;
    }

    [Fact]
    public void LosingShowsYouLoseThenGameOver()
    {
        Level(1);
        // The enemy's arrival first swaps the finish for the lose trigger. Only after that does
        // the player's touch on LosePoint count as a loss.
        Run("touch EnemyFinish EnemyCar", "wait 0.1", "touch LosePoint Prado", "wait 0.55");
        Assert.True(On("Level1/YouLose"));
        Assert.False(On("Canvas/ControlPannel"));
        string shown = Run("wait 1.5");
        Assert.Contains("unity ad", shown);
        Assert.Contains("banner Medium MediumRectangle BOTTOM_LEFT", shown);
        Assert.True(On("Level1/GameOver"));
        Assert.False(On("Level1/YouLose") || On("Level1/Prado"));
    }

    [Fact]
    public void FallingEndsTheGameAfterTwoSeconds()
    {
        Level(1);
        // The second touch, one second after the first, must neither restart nor double the fall.
        // At 1.9 s after the first touch there is still no game over, and the whole run shows one
        // ad.
        string shown = Run("touch Fall Prado", "wait 1", "touch Fall Prado", "wait 0.9");
        Assert.False(On("Level1/GameOver"));
        shown += Run("wait 0.15", "wait 2");
        Assert.True(On("Level1/GameOver"));
        Assert.False(On("Level1/Prado") || On("Level1/EnemyCar"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Count(shown, "unity ad"));
    }

    [Fact]
    public void NextLevelReloadsIntoTheFollowingLevel()
    {
        // Level 10 is included so that 10 % 10 + 1 wraps the next level back to Level1.
        foreach (int level in new[] { 1, 10 })
        {
            Level(level);
            Win();
            string shown = Run("tap NextCode.N" + level, "wait 1");
            Assert.Contains("banner Medium removed", shown);
            Assert.Contains("load Scene", shown);
            Assert.Equal(1, Time.timeScale);
            Assert.False(AudioListener.pause);
            Assert.Equal(new[] { "Level" + (level % 10 + 1) }, Levels());
        }
    }

    [Fact]
    public void RestartReloadsTheSameLevelIntoPlay()
    {
        Level(3);
        Assert.Contains("load Scene", Run("tap ButtonsCode.Restart", "wait 1"));
        Assert.Equal(new[] { "Level3" }, Levels());
        Assert.True(On("Level3/Start_Pannel") && On("RCCMainCamera"));
        Assert.False(On("Canvas/MainMenuPannel") || On("Canvas/LevelsPannel"));
    }

    [Fact]
    public void MainMenuReloadsToTheMenu()
    {
        Level(2);
        Run("tap ButtonsCode.MainMenu", "wait 1");
        Assert.True(On("Canvas/MainMenuPannel"));
        Assert.Empty(Levels());
        Assert.Equal(0, PlayerPrefs.GetInt("CLevel"));
    }

    [Fact]
    public void PauseFreezesTheGameAndResumeUndoesIt()
    {
        Level(1);
        // Pause takes effect within the tap's single frame, so its ad and banner lines come from
        // that one command.
        string shown = Run("tap ButtonsCode.Pause");
        Assert.Contains("unity ad", shown);
        Assert.Contains("banner Medium MediumRectangle BOTTOM_LEFT", shown);
        Assert.True(On("Canvas/PausePannel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("banner Medium removed", Run("tap ButtonsCode.Resume"));
        Assert.False(On("Canvas/PausePannel"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SoundToggleIsSavedAndFollowedAfterAReload()
    {
        Menu();
        Run("tap ButtonsCode.Sound_ON_OFF");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.True(AudioListener.pause);
        // With sound off, no click sound may print on any tap, even across a reload to the menu.
        Assert.DoesNotContain("sound Click", Run("tap ButtonsCode.Play", "wait 1", "tap ButtonsCode.MainMenu", "wait 1"));
        Assert.True(On("Canvas/MainMenuPannel/Sound_OFF_ICON"));
        Assert.False(On("Canvas/MainMenuPannel/Sound_ON_ICON"));
        Assert.True(AudioListener.pause);
        Run("tap ButtonsCode.Sound_ON_OFF");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Assert.True(On("Canvas/MainMenuPannel/Sound_ON_ICON"));
        Assert.False(On("Canvas/MainMenuPannel/Sound_OFF_ICON") || AudioListener.pause);
        Assert.Contains("sound Click", Run("tap ButtonsCode.Play"));
    }

    [Fact]
    public void LinksOpenOnlineAndShowTheNoInternetPanelOffline()
    {
        Menu();
        string[] links = { "RateUS", "MoreGames", "Privacy" };
        // While online, each of the three links opens one https address.
        Assert.Equal(3, Count(Run(links.Select(l => "tap ButtonsCode." + l).ToArray()), "open https://"));
        Run("net off");
        foreach (string link in links)
        {
            Assert.DoesNotContain("open ", Run("tap ButtonsCode." + link));
            Assert.True(On("Canvas/InternetAvaliability"));
            Run("tap ButtonsCode.Back_Internet");
            Assert.False(On("Canvas/InternetAvaliability"));
        }
    }

    [Fact]
    public void ExitAsksFirstAndYesQuits()
    {
        Menu();
        Run("tap ButtonsCode.Exit");
        Assert.True(On("Canvas/ExitPannel"));
        // NO closes the panel and the Escape press that follows opens it again with time frozen,
        // so the panel is on here.
        Run("tap ButtonsCode.NO", "key Escape");
        Assert.True(On("Canvas/ExitPannel"));
        Assert.Equal(0, Time.timeScale);
        Run("tap ButtonsCode.NO");
        Assert.False(On("Canvas/ExitPannel"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.Contains("quit", Run("tap ButtonsCode.Yes"));
        Assert.True(Host.Quit);
    }

    static string ControlSet()
    {
        // Joins the names of the visible control sets with commas. The result is empty when the
        // ControlPannel or every set is hidden.
        return string.Join(",", new[] { "Buttons", "SteeringWheel", "Tilt" }.Where(set => On("Canvas/ControlPannel/" + set)));
    }

    [Fact]
    public void EachControlModeShowsItsSetAndSetsTheSteering()
    {
        Level(1);
        Assert.Equal("SteeringWheel", ControlSet());
        foreach ((string mode, string set, bool accelerometer, bool wheel) in new[] {
            ("SetTilt", "Tilt", true, false), ("SetAcceleorometer", "Buttons", false, false), ("SetSteering", "SteeringWheel", false, true) })
        {
            // A wait of 0.05 s is three frames, after which the chosen mode's set and steering
            // flags are read.
            Run("tap Control." + mode, "wait 0.05");
            Assert.Equal(set, ControlSet());
            Assert.Equal((accelerometer, wheel), (RCC_Settings.Instance.useAccelerometerForSteering, RCC_Settings.Instance.useSteeringWheelForSteering));
        }
    }

    [Fact]
    public void TheMenuCarChangesAfterItsTime()
    {
        Menu();
        Assert.True(On("Canvas/MainMenuAnim/Car1"));
        Assert.False(On("Canvas/MainMenuAnim/Car2"));
        Run("wait 2.2");
        Assert.True(On("Canvas/MainMenuAnim/Car2"));
        Assert.False(On("Canvas/MainMenuAnim/Car1"));
    }

    [Fact]
    public void PlacementScriptsSetLocalPositionAndRotation()
    {
        Level(4);
        // Level 4 puts Prado at z = 10 × 4 = 40, and EnemyCar2 sits at x = -6.
        Assert.Equal("(2, 0, 40) (0, 90, 0)", Get("Level4/Prado").transform.localPosition + " " + Get("Level4/Prado").transform.localEulerAngles);
        Assert.Equal("(-6, 0, 0) (0, 90, 0)", Get("Level4/EnemyCar2").transform.localPosition + " " + Get("Level4/EnemyCar2").transform.localEulerAngles);
        Assert.Equal("(0, 3, -7) (12, 0, 0)", Get("RCCMainCamera").transform.localPosition + " " + Get("RCCMainCamera").transform.localEulerAngles);
    }

    [Fact]
    public void TheGasPedalPlaysItsClips()
    {
        Level(1);
        // Carriage returns are removed so that the expected text matches on systems whose newline
        // is "\r\n".
        Assert.Equal("animation GasPedal GasAnim2\nanimation GasPedal GasAnim\n", Run("tap GasAnim.In", "tap GasAnim.Out").Replace("\r", ""));
    }

    [Fact]
    public void TheTimedEffectGoesAndLeavesItsDetachedChild()
    {
        Level(1, "1.05");
        Assert.True(On("Level1/Effect/Smoke"));
        // Effect is expected to be gone after this wait, while its child Smoke survives as a root,
        // so its path is just "Smoke".
        Run("wait 1.05");
        Assert.Null(Get("Level1/Effect"));
        Assert.True(On("Smoke"));
    }

    [Fact]
    public void FrozenTimeHoldsTheCountdownAndTheIntro()
    {
        Level(1, "1.05");
        // Paused from 1.05 s, five seconds must not move the intro on. After resuming, a second
        // pause must hold the timer text unchanged.
        Run("tap ButtonsCode.Pause", "wait 5");
        Assert.True(On("Level1/Start_Pannel"));
        Assert.False(On("Level1/Time_Pannel"));
        Run("tap ButtonsCode.Resume", "wait 5", "tap ButtonsCode.Pause");
        string held = Get("Level1/Time_Pannel").GetComponent<Text>().text;
        Run("wait 5");
        Assert.Equal(held, Get("Level1/Time_Pannel").GetComponent<Text>().text);
        Run("tap ButtonsCode.Resume", "wait 1.05");
        Assert.NotEqual(held, Get("Level1/Time_Pannel").GetComponent<Text>().text);
    }

    [Fact]
    public void AChosenControlModeOutlivesARestart()
    {
        Level(1);
        // The 5 s wait after the restart covers the reload and the intro, so the control panel is
        // showing again when the set is read.
        Run("tap Control.SetTilt", "wait 0.05", "tap ButtonsCode.Restart", "wait 5");
        Assert.Equal("Tilt", ControlSet());
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
    }

    [Fact]
    public void OnlyThePlayersCarSetsOffThePlayersTriggers()
    {
        Level(1);
        // An AI car touching the start, fall, finish and lose triggers must set off none of them,
        // so no ad is ever shown.
        string shown = Run("touch StartPoint EnemyCar", "touch Fall EnemyCar", "wait 2.5");
        Assert.True(On("Level1/StartPoint"));
        Assert.False(On("Level1/FinishPoint") || On("Level1/GameOver"));
        shown += Run("touch StartPoint Prado", "wait 1.05", "touch FinishPoint EnemyCar", "wait 5");
        Assert.False(On("Level1/YouWin") || On("Level1/LevelComplete"));
        Assert.Equal(0, PlayerPrefs.GetInt("Lock2"));
        shown += Run("touch EnemyFinish EnemyCar2", "wait 0.1", "touch LosePoint EnemyCar", "wait 2.5");
        Assert.False(On("Level1/YouLose") || On("Level1/GameOver"));
        Assert.DoesNotContain("unity ad", shown);
    }
}
