/*
 * These xUnit tests play scripted commands through Play and then check the engine's printed
 * report, PlayerPrefs keys and static fields on FPSInputController. Play.Start begins a new run.
 * Each Play.Then adds commands to that same run, so scene state and any PlayerPrefs set between
 * calls carry into the next step. LevelTests covers the HUD, aiming, shooting, zoom, pause, game
 * over and level completion. WorldTests covers the scripted marines, helicopter, boat, sounds, sky
 * and blood.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    // Marine 1 lands straight ahead; marine 2 is shot after turning 45 degrees right.
    const string ClearLevel = "wait 7\n" + Play.Shoot + "\nwait 0.6\n" + Play.AimRight + "\n" + Play.Shoot + "\nwait 1";

    /// <summary>
    /// The tutorial hints appear one at a time, hand then zoom then shoot, as Aim, Zoom and Shoot
    /// are set to 1 during the run; once all three are set, no "Mark" button is printed at all.
    /// </summary>
    [Fact]
    public void HudShowsHealthEnemiesAndTheNextHint()
    {
        string hud = Play.Start(Play.ToGame + "\nwait 0.1\nlook");
        Assert.Contains("texture health_Bar [8 78 200x40]", hud);
        Assert.Contains("label enemiesStyle \"Enemy:0/2\"", hud);
        Assert.Contains("button handMark", hud);
        // Setting the key mid-run is enough: the next look already shows the following hint
        // without a restart.
        PlayerPrefs.SetInt("Aim", 1);
        Assert.Contains("button zoomMark", Play.Then("wait 0.1\nlook"));
        PlayerPrefs.SetInt("Zoom", 1);
        Assert.Contains("button shootMark", Play.Then("wait 0.1\nlook"));
        PlayerPrefs.SetInt("Shoot", 1);
        Assert.DoesNotContain("Mark", Play.Then("wait 0.1\nlook"));
    }

    [Fact]
    public void ADragOnTheLeftHalfAims()
    {
        Play.Start(Play.ToGame);
        // AimRight is a 450 pixel horizontal drag at x 200; from facing +z it gives (0.71, 0,
        // 0.71), which is cos 45 and sin 45, a 45 degree turn.
        Assert.Contains("Player [Player] at (0.00, 1.00, 0.00) facing (0.71, 0.00, 0.71)", Play.Then(Play.AimRight + "\nlook"));
        // The same drag at x 700 leaves the facing unchanged, so only drags starting on the left
        // side aim.
        Assert.Contains("facing (0.71, 0.00, 0.71)", Play.Then("touch moved 700 400 450 0\nlook"));
        // Looking up stops at 60 degrees.
        Assert.Contains("facing (0.35, 0.87, 0.35)", Play.Then("touch moved 200 400 0 -1000\nlook"));
        // Three drags have run so far; these 21 make 24, and Aim is still 0. The 25th drag below
        // sets it to 1, so drags at x 700 count toward the hint too.
        for (int i = 4; i < 25; i++) Play.Then("touch moved 700 400 0 0");
        Assert.Equal(0, PlayerPrefs.GetInt("Aim"));
        Play.Then("touch moved 700 400 0 0");
        Assert.Equal(1, PlayerPrefs.GetInt("Aim"));
    }

    [Fact]
    public void ShootingRemovesTheEnemyInTheLineOfFire()
    {
        string miss = Play.Start(Play.ToGame + "\n" + Play.Shoot + "\n" + Play.Shoot);
        // The two shots fired back to back print only one shootSound line, and neither scores
        // before the marines have landed.
        Assert.Single(miss.Split('\n'), l => l.StartsWith("play shootSound"));
        Assert.Equal(0, FPSInputController.score);
        Play.Then("wait 7\n" + Play.Shoot);
        Assert.Null(Play.Find("Marine 1"));
        Assert.Equal(1, FPSInputController.score);
        // A touch that begins at 900 660 fires like the Shoot click. After AimRight it hits Marine
        // 2 and the score goes from 1 to 2.
        Play.Then("wait 0.6\n" + Play.AimRight + "\ntouch began 900 660");
        Assert.Null(Play.Find("Marine 2"));
        Assert.Equal(2, FPSInputController.score);
    }

    [Fact]
    public void ZoomButtonScopesInAndOut()
    {
        // From the starting fov of 60, one click at 90 670 scopes to 15 and the next returns to
        // 60.
        Assert.Contains("fov 15", Play.Start(Play.ToGame + "\nclick 90 670\nlook"));
        Assert.Contains("fov 60", Play.Then("click 90 670\nlook"));
        Assert.Contains("fov 5", Play.Then("click 90 670\nclick 90 670\nclick 90 670\nlook"));
        // Zoom is not credited while Aim is still 0. Once Aim is 1, one zoom click moves Aim to 2
        // and Zoom to 1.
        Assert.Equal(0, PlayerPrefs.GetInt("Zoom"));
        PlayerPrefs.SetInt("Aim", 1);
        Play.Then("click 90 670");
        Assert.Equal(2, PlayerPrefs.GetInt("Aim"));
        Assert.Equal(1, PlayerPrefs.GetInt("Zoom"));
    }

    [Fact]
    public void PauseThenResumeRestartOrMenu()
    {
        // The pause screen stops time entirely (timeScale 0). The next three clicks at y 450
        // resume, restart the Game scene and go to mainmenu.
        Assert.Contains("texture bgPause", Play.Start(Play.ToGame + "\nclick 944 125\nwait 0.5\nlook"));
        Assert.Equal(0, Time.timeScale);
        Play.Then("click 680 450");
        Assert.Equal(1, Time.timeScale);
        Assert.False(FPSInputController.game_pause);
        Assert.Contains("scene Game", Play.Then("click 944 125\nclick 350 450"));
        Assert.Contains("scene mainmenu", Play.Then("click 944 125\nclick 515 450"));
    }

    [Fact]
    public void GameOverUnderTheMarinesFire()
    {
        // About 125 seconds under fire ends the game with a death sound, the game-over screen and
        // time stopped. Its restart and menu buttons sit at x 380 and 640, not where the pause
        // buttons are.
        string over = Play.Start(Play.ToGame + "\nwait 125\nlook");
        Assert.Contains("play playerDeathSound", over);
        Assert.Contains("texture bgGameOver", over);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("scene Game", Play.Then("click 380 450\nwait 0.1"));
        Assert.False(FPSInputController.game_Over);
        Assert.Contains("scene mainmenu", Play.Then("wait 125\nclick 640 450"));
    }

    [Fact]
    public void LevelCompleteUnlocksTheNextLevelAndAfterLevelFourTheNextMission()
    {
        // The first clear unlocks Level_1_2 without the next-mission text. Restarting at 350 450
        // keeps SelectLevel at 1; clearing again and pressing 515 450 moves it to 2.
        string done = Play.Start(Play.ToGame + "\n" + ClearLevel + "\nlook");
        Assert.Contains("texture bgMissionComplete", done);
        Assert.DoesNotContain("Next Mission UnLocked", done);
        Assert.Equal(1, PlayerPrefs.GetInt("Level_1_2"));
        Assert.Contains("scene Game", Play.Then("click 350 450"));
        Assert.Equal(1, PlayerPrefs.GetInt("SelectLevel"));
        Play.Then(ClearLevel);
        Assert.Contains("scene Game", Play.Then("click 515 450"));
        Assert.Equal(2, PlayerPrefs.GetInt("SelectLevel"));

        // Level 7 leads on to the last level.
        Play.Start("");
        PlayerPrefs.SetInt("Level_1_7", 1);
        // Level buttons form two rows of four: y 339 holds levels 1 to 4 at x 445, 575, 705 and
        // 835, and y 504 holds levels 5 to 8. So 705 504 is level 7, and next after it sets
        // SelectLevel to 8.
        Assert.Contains("button nextButton", Play.Then(Play.ToLevels + "\nclick 705 504\n" + ClearLevel + "\nlook"));
        Assert.Contains("scene Game", Play.Then("click 515 450"));
        Assert.Equal(8, PlayerPrefs.GetInt("SelectLevel"));

        Play.Start("");
        PlayerPrefs.SetInt("Level_1_4", 1);
        // Clearing level 4 unlocks Level_1_5 and announces the next mission. MissionClear_01 stays
        // 0 until the 680 450 button returns to the menu.
        Assert.Contains("label textstyle \"Next Mission UnLocked ! \"", Play.Then(Play.ToLevels + "\nclick 835 339\n" + ClearLevel + "\nlook"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level_1_5"));
        Assert.Equal(0, PlayerPrefs.GetInt("MissionClear_01"));
        Assert.Contains("scene mainmenu", Play.Then("click 680 450"));
        Assert.Equal(1, PlayerPrefs.GetInt("MissionClear_01"));
        // In the mission order, next from mission 1 reaches mission 5, and its play button now
        // opens scene L5.
        Assert.Contains("scene L5", Play.Then(Play.ToMissions + "\nclick 916 362\nclick 881 660"));
    }
}

public class WorldTests
{
    /// <summary>
    /// True when g lies within 0.5 units of (x, y, z); for example, a marine at (0, 0.5, 20.3) is
    /// near (0, 0.5, 20).
    /// </summary>
    static bool Near(GameObject g, float x, float y, float z) => (g.transform.position - new Vector3(x, y, z)).magnitude < 0.5f;

    [Fact]
    public void MarinesDropFacingThePlayerAndFireWithinRange()
    {
        // Both fire at once while still facing away: the shots miss.
        Play.Start(Play.ToGame + "\nwait 1");
        // One second in, health is still the full 200 and no blood exists.
        Assert.Equal(200, FPSInputController.health);
        Assert.Null(Play.Find("Blood(Clone)"));
        Play.Then("wait 7");
        Assert.True(FPSInputController.health < 200);
        Assert.NotNull(Play.Find("Blood(Clone)"));
        var marine = Play.Find("Marine 1");
        // Marine 1 ends up at its landing point 20 units ahead. It has lost its Rigidbody, keeps
        // two children, and faces almost straight down -z toward the player at the origin.
        Assert.True(Near(marine, 0, 0.5f, 20));
        Assert.Null(marine.GetComponent<Rigidbody>());
        Assert.Equal(2, marine.transform.childCount);
        Assert.True(marine.transform.forward.z < -0.99f);

        // Landing points out of range: nobody fires.
        Play.Start(Play.ToGame);
        // Moving both landing points 100 units away keeps full health over 8 seconds, so the
        // marines' firing range is under 100 units.
        Play.Find("Marine 1 landing point").transform.position = new Vector3(0, 0.5f, 100);
        Play.Find("Marine 2 landing point").transform.position = new Vector3(100, 0.5f, 0);
        Play.Then("wait 8");
        Assert.Equal(200, FPSInputController.health);
    }

    [Fact]
    public void MenuMarinesDropWithoutBlood()
    {
        Play.Start("");
        // Health is set to a known value so the final check can prove the menu marines never hurt
        // the player.
        FPSInputController.health = 200;
        Play.Then("wait 8");
        Assert.Equal(200, FPSInputController.health);
        var marine = Play.Find("Marine 1");
        Assert.True(Near(marine, -5, 0.5f, 25));
        Assert.Null(marine.GetComponent<Rigidbody>());
        Assert.Equal(2, marine.transform.childCount);
        Assert.DoesNotContain(Engine.Objects, g => g.name.StartsWith("Blood"));
    }

    [Fact]
    public void HelicopterFliesToBothWaypointsThenGoes()
    {
        Play.Start("wait 2");
        // The helicopter is at its first waypoint after 2 seconds and at its second after 7; by
        // 11.5 seconds it has been removed.
        Assert.True(Near(Play.Find("Helicopter"), 0, 30, -30));
        Play.Then("wait 5");
        Assert.True(Near(Play.Find("Helicopter"), 0, 30, 20));
        Play.Then("wait 4.5");
        Assert.Null(Play.Find("Helicopter"));
    }

    [Fact]
    public void BoatPatrolsItsFourWaypointsInALoop()
    {
        Play.Start(Play.ToGame);
        var boat = Play.Find("Boat");
        var reached = new List<int>();
        // This samples every 0.1 seconds for up to 60 seconds, or until five arrivals are
        // recorded.
        for (int i = 0; i < 600 && reached.Count < 5; i++)
        {
            Play.Then("wait 0.1");
            for (int w = 1; w <= 4; w++)
                if ((boat.transform.position - Play.Find("Boat waypoint " + w).transform.position).magnitude < 1.5f && reached.LastOrDefault() != w)
                    reached.Add(w);
        }
        // The fifth arrival back at waypoint 1 shows the route loops.
        Assert.Equal(new[] { 1, 2, 3, 4, 1 }, reached);
    }

    [Fact]
    public void MissionSoundsPlayMusicAndAHelicopterInTheFirstMissions()
    {
        string first = Play.Start(Play.ToGame + "\nwait 0.1");
        Assert.Contains("play music", first);
        Assert.Contains("play helicopter0", first);
        Play.Start("");
        PlayerPrefs.SetInt("Level_1_5", 1);
        // Level_1_5 opens mission 5, which is one next click from mission 1; its first level plays
        // music but no helicopter.
        string fifth = Play.Then(Play.ToMissions + "\nclick 916 362\nclick 881 660\nclick 445 339\nwait 0.1");
        Assert.Contains("play music", fifth);
        Assert.DoesNotContain("helicopter", fifth);
        // The 370 700 click turns the music off. The leading wait is dropped from ToLevels because
        // the run has already waited 2 seconds.
        string quiet = Play.Start("wait 2\nclick 370 700\n" + Play.ToLevels.Replace("wait 2\n", "") + "\nclick 445 339\nwait 0.1");
        // Only output after the Game scene loads is checked, so the menu's earlier button sounds
        // do not count.
        Assert.DoesNotContain("play", quiet.Substring(quiet.IndexOf("scene Game")));
    }

    [Fact]
    public void SkyBoxAndFogFollowTheMission()
    {
        Assert.Contains("skybox sunnySkybox, fog False", Play.Start(Play.ToGame + "\nwait 0.1\nlook"));
        Play.Start("");
        foreach (var key in new[] { "Level_1_5", "Level_5_5", "Level_2_5" }) PlayerPrefs.SetInt(key, 1);
        // Each key unlocks the mission that follows it, so three next clicks (missions 5, 2, then
        // 6) reach mission 6, which uses the default skybox with fog.
        string sixth = Play.Then(Play.ToMissions + "\nclick 916 362\nclick 916 362\nclick 916 362\nclick 881 660\nclick 445 339\nwait 0.1\nlook");
        Assert.Contains("skybox defaultSkybox, fog True", sixth);
    }

    [Fact]
    public void DestroyTimeRemovesTheBlood()
    {
        Play.Start(Play.ToGame + "\nwait 8");
        var blood = Play.Find("Blood(Clone)");
        Play.Then("wait 1");
        // Blood present at 8 seconds is gone one second later.
        Assert.DoesNotContain(blood, Engine.Objects);
    }
}
