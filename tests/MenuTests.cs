/*
 * These xUnit tests drive the main menu, the mission selection and the level selection through
 * Play command scripts. They check the printed report for scene loads, sound play and stop lines,
 * URL opens and quitting, and they check the PlayerPrefs keys the menus write. "\r" is stripped
 * before exact or suffix comparisons so line endings do not affect the result.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
    [Fact]
    public void MenuOpensWithTheHelicopterAndButtonsSlideIn()
    {
        // A fresh start prints only the menu scene load and the helicopter sound.
        Assert.Equal("scene mainmenu\nplay heliCoper\n", Play.Start("").Replace("\r", ""));
        string early = Play.Then("wait 0.2\nlook");
        // At 0.2 seconds the play button has not reached its final rectangle; by 2.2 seconds both
        // buttons have slid into place.
        Assert.DoesNotContain("button playStyle [45 660", early);
        string late = Play.Then("wait 2\nlook");
        Assert.Contains("button playStyle [45 660 200x100]", late);
        Assert.Contains("button rateStyle [820 630 120x140]", late);
    }

    [Fact]
    public void PlayGoesToTheFirstMission()
    {
        string output = Play.Start(Play.ToMissions);
        Assert.EndsWith("play buttonSound\nactivity indicator\nscene M1\n", output.Replace("\r", ""));
    }

    [Fact]
    public void MusicTurnsOffAndOn()
    {
        string off = Play.Start("wait 2\nclick 370 700");
        // Turning music off stops both the helicopter and the background track, and stores Music
        // as 1, so 1 means off.
        Assert.Contains("stop heliCoper\nstop background\nplay buttonSound", off.Replace("\r", ""));
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        // Back in the menu with music off there is no helicopter.
        Assert.DoesNotContain("heliCoper", Play.Then("click 145 710\nclick 70 667"));
        string on = Play.Then("wait 2\nclick 370 700");
        // Turning music back on restarts only the background track and stores Music as 0.
        Assert.Contains("play background\nplay buttonSound", on.Replace("\r", ""));
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
    }

    [Fact]
    public void SoundFxTurnsOffAndOn()
    {
        Play.Start("wait 2");
        // FX works the same way, with 1 meaning off: the toggling click itself plays nothing, and
        // later clicks print no buttonSound until FX is back at 0.
        Assert.DoesNotContain("play", Play.Then("click 540 700"));
        Assert.Equal(1, PlayerPrefs.GetInt("FX"));
        Assert.DoesNotContain("buttonSound", Play.Then("click 710 700"));
        Assert.Contains("play buttonSound", Play.Then("click 540 700"));
        Assert.Equal(0, PlayerPrefs.GetInt("FX"));
    }

    [Fact]
    public void MoreGamesAndRateOpenTheStore()
    {
        // Both buttons print a url line for their store pages.
        string output = Play.Start("wait 2\nclick 710 700\nclick 880 700");
        Assert.Contains("url https://play.google.com/store/apps/developer?id=TelvaLin&hl=en", output);
        Assert.Contains("url https://play.google.com/store/apps/details?id=com.telvalin.alpha.sniper.shooting", output);
    }

    [Fact]
    public void EscapeQuits()
    {
        Assert.EndsWith("quit\n", Play.Start("key Escape").Replace("\r", ""));
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void SetPreferencesLocksOrUnlocksLevelsTwoToEightOfEveryMission()
    {
        // Sending 1 sets every level from 2 to 8 in missions 1 to 8, 56 keys in total, while
        // Level_1_1 stays 0. Sending 0 clears them again.
        Play.Start("send Main_Menu SetPreferences 1");
        for (int mission = 1; mission <= 8; mission++)
            for (int level = 2; level <= 8; level++)
                Assert.Equal(1, PlayerPrefs.GetInt("Level_" + mission + "_" + level));
        Assert.Equal(0, PlayerPrefs.GetInt("Level_1_1"));
        Play.Then("send Main_Menu SetPreferences 0");
        Assert.Equal(0, PlayerPrefs.GetInt("Level_8_8"));
    }
}

public class MissionSelectionTests
{
    [Fact]
    public void NextAndPreviousWalkTheMissionsInTheirOrder()
    {
        Play.Start(Play.ToMissions);
        Assert.DoesNotContain("button previous", Play.Then("wait 0.1\nlook"));
        // Next walks missions in the order 1, 5, 2, 6, 3, 7, 4, 8, not by number. The first has no
        // previous button and the last has no next button.
        foreach (var scene in new[] { "M5", "M2", "M6", "M3", "M7", "M4", "M8" })
            Assert.EndsWith("scene " + scene + "\n", Play.Then("click 916 362").Replace("\r", ""));
        string last = Play.Then("wait 0.1\nlook");
        Assert.DoesNotContain("button next", last);
        Assert.Contains("Enemy has encircled you in lake in heavy storm", last);
        Assert.Contains("scene M4", Play.Then("click 92 372"));
        // The description follows the place in the order: the seventh is mission 4.
        Assert.Contains("Enemy has occupied you in desert fortress", Play.Then("wait 0.1\nlook"));
    }

    [Fact]
    public void PlayTakesTheFirstMissionAndALockedOneSaysSo()
    {
        // Play from the first mission sets SelectMission to 1 and loads scene L1.
        Assert.Contains("scene L1", Play.Start(Play.ToLevels));
        Assert.Equal(1, PlayerPrefs.GetInt("SelectMission"));
        Play.Start(Play.ToMissions + "\nclick 916 362");
        // Mission 5 is still locked here, so play shows a message that is gone within 2 seconds
        // and loads no level scene.
        string locked = Play.Then("click 881 660\nlook");
        Assert.Contains("Clear Previous Mission!", locked);
        Assert.DoesNotContain("scene L", locked);
        Assert.DoesNotContain("Clear Previous Mission!", Play.Then("wait 2\nlook"));
        // Mission 5 follows mission 1: level 5 of mission 1 opens it.
        PlayerPrefs.SetInt("Level_1_5", 1);
        Assert.Contains("scene L5", Play.Then("click 881 660"));
        Assert.Equal(5, PlayerPrefs.GetInt("SelectMission"));
    }

    [Fact]
    public void BackGoesToTheMenu() => Assert.EndsWith("scene mainmenu\nplay heliCoper\n", Play.Start(Play.ToMissions + "\nclick 70 667").Replace("\r", ""));
}

public class LevelSelectionTests
{
    [Fact]
    public void LevelOneAlwaysPlays()
    {
        // The first "scene Game" line is taken from the split report, so level 1 plays with no
        // unlock key set.
        Assert.EndsWith("scene Game", Play.Start(Play.ToGame).Split("\n").First(l => l.StartsWith("scene Game")));
        Assert.Equal(1, PlayerPrefs.GetInt("SelectLevel"));
    }

    [Fact]
    public void ALevelPlaysOnlyOnceUnlocked()
    {
        // Level 2 is locked at first: its click shows a message that fades within half a second
        // and loads no scene. Setting Level_1_2 lets the same click start the game with
        // SelectLevel 2.
        string locked = Play.Start(Play.ToLevels + "\nclick 575 339\nlook");
        Assert.Contains("label textstyle \"Clear Previous Levels!\"", locked);
        Assert.DoesNotContain("scene Game", locked);
        Assert.DoesNotContain("Clear Previous Levels!", Play.Then("wait 0.5\nlook"));
        PlayerPrefs.SetInt("Level_1_2", 1);
        Assert.Contains("scene Game", Play.Then("wait 0.1\nclick 575 339"));
        Assert.Equal(2, PlayerPrefs.GetInt("SelectLevel"));
    }

    /// <summary>
    /// Back from the level selection returns to the first mission's scene M1.
    /// </summary>
    [Fact]
    public void BackGoesToTheMission() => Assert.EndsWith("scene M1\n", Play.Start(Play.ToLevels + "\nclick 122 627").Replace("\r", ""));
}
