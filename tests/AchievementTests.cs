using System;
using System.IO;
using App.View;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Game.AchievementController;
using Assets.Scripts.Controllers.Game.AchievementController.GOG;
using Assets.Scripts.Controllers.Game.SaveGame;
using Assets.Scripts.Controllers.Npc;
using Galaxy.Api;
using Steamworks;
using UnityEngine;
using Xunit;
using State = Assets.Scripts.Controllers.Game.AchievementController.SteamStatsAndAchievements.EClientGameState;

/// <summary>
/// The store's stats and achievements from the start: Steam's in the Steam build, GOG Galaxy's in
/// the GOG one.
/// </summary>
public class AchievementTests : IDisposable
{
    private readonly GameRun _game = new GameRun();

    public AchievementTests()
    {
        SteamUserStats.ResetAllStats(true);
        GalaxyInstance.Stats().ResetStatsAndAchievements();
    }

    public void Dispose()
    {
        Config.IsGOG = false;
        IApps.DlcInstalledForTests = false;
        SteamUserStats.ResetAllStats(true);
        _game.Dispose();
    }

    private static int Stat(string name)
    {
        int value;
        SteamUserStats.GetStat(name, out value);
        return value;
    }

    [Fact]
    public void AtStartTheStatsAreLoadedAndAnEventCountsOnFromThem()
    {
        SteamUserStats.SetStat("NumUseTraps", 7);
        _game.Start();
        _game.Run("frames 2");
        var stats = GameObject.Find("AppServices").GetComponent<SteamStatsAndAchievements>();
        Assert.True(stats.IsInit());

        AchievementController.Instance.ProcessAchievement(State.UseTrap);
        // A trap used takes nothing away from the levels passed without traps.
        AchievementController.Instance.ProcessAchievement(State.PassLevelWithoutTraps, -1);
        _game.Run("frames 1");
        Assert.Equal(8, Stat("NumUseTraps"));
        Assert.Equal(0, Stat("NumPassLevelWithoutTraps"));
    }

    [Fact]
    public void CompletingTheGameUnlocksItsAchievementAndOpensThePolicemanInTheSave()
    {
        _game.Start();
        _game.Run("key Return", "key Return", "frames 2");
        Assert.False(SaveGameController.Instance.GetSaveGameData().IsOpenCharacter(NpcStatusData.PlayerTypeE.Policeman));

        var log = GameRun.Log(() =>
        {
            AchievementController.Instance.ProcessAchievement(State.CompleteGame);
            _game.Run("frames 2");
        });
        bool achieved;
        SteamUserStats.GetAchievement("ACH_COMPLETE_GAME", out achieved);
        Assert.True(achieved);
        Assert.Equal(1, Stat("NumCompleteGame"));
        Assert.Equal(1, Stat("NumCompleteAllAchievements"));
        Assert.True(SaveGameController.Instance.GetSaveGameData().IsOpenCharacter(NpcStatusData.PlayerTypeE.Policeman));
        Assert.Contains("Analytics: complete achievement ACH_COMPLETE_GAME", log);
    }

    [Fact]
    public void TheGogBuildShowsItsAchievementsAndAsksGalaxyForTheAddOn()
    {
        Config.IsGOG = true;
        _game.Start();
        _game.Run("key Return", "key Return", "frames 1");
        Assert.Null(GameObject.Find("AppServices").GetComponent<SteamManager>());
        AchievementController.Instance.ProcessAchievement(GOGStatsAndAchievements.EClientGameState.UseTrap);

        _game.Start();
        _game.Run("key Return");
        Assert.Equal("*CONTINUE NEW GAME LOCAL COOP ACHIEVEMENTS OPTIONS QUIT", _game.Buttons(Gui.TitleScrn.titleScreenMenu));
        _game.Run("key DownArrow", "key DownArrow", "key DownArrow", "key Return");
        Assert.True(Gui.TitleScrn.achievementsMenu.IsShow());
        Assert.Contains("UseTrap: 1\nPassLevelWithoutTraps: 0", _game.Screen());
        _game.Run("key Escape");
        Assert.True(Gui.TitleScrn.titleScreenMenu.IsShow());

        // Without the add-on Continue goes straight to the board; with it, to the campaign choice.
        _game.Run("key UpArrow", "key UpArrow", "key UpArrow", "key Return", "frames 1");
        Assert.True(Gui.BoardScrn.IsShow());
        IApps.DlcInstalledForTests = true;
        _game.Start();
        _game.Run("key Return", "key Return");
        Assert.Equal("CONTINUE NEW GAME LOCAL COOP ACHIEVEMENTS OPTIONS QUIT *CLASSIC HIGH CRIMES (DLC)",
            _game.Buttons(Gui.TitleScrn.titleScreenMenu));
    }
}
