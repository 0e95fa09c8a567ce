/*
 * Drives the game through GameRun, either from the title screen or straight into a level, with
 * scripted key presses and frames, and checks the stats and achievements left in the Steam or GOG
 * Galaxy store. Each test seeds the store with SetStat or SetAchievement before starting the game,
 * because the counts asserted later build on what the game loaded at start. The constructor
 * empties both stores and Dispose restores every static switch a test may flip, so each test
 * starts from the same empty stores and default settings. Store events come either from play
 * (kills, won levels, a gas trap) or from direct calls to
 * AchievementController.Instance.ProcessAchievement, and the tests run frames before they read the
 * effect.
 */
using System;
using System.IO;
using App.View;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Game.AchievementController;
using Assets.Scripts.Controllers.Game.AchievementController.GOG;
using Assets.Scripts.Controllers.Game.SaveGame;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Item;
using Assets.Scripts.SceneObjects;
using Assets.Scripts.Weapons;
using Galaxy.Api;
using Steamworks;
using UnityEngine;
using Xunit;
using AiType = NpcAiController.NpcAiTypeE;
using State = Assets.Scripts.Controllers.Game.AchievementController.SteamStatsAndAchievements.EClientGameState;

/// <summary>
/// The store's stats and achievements from the start: Steam's in the Steam build, GOG Galaxy's in
/// the GOG one.
/// </summary>
public class AchievementTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance of the class for every Fact, so each test gets its own GameRun,
    /// and Dispose tears it down afterwards.
    /// </summary>
    private readonly GameRun _game = new GameRun();

    /// <summary>
    /// Passing true to ResetAllStats clears the achievements as well as the stats, so only the
    /// values a test seeds itself are present when the game loads them.
    /// </summary>
    public AchievementTests()
    {
        SteamUserStats.ResetAllStats(true);
        GalaxyInstance.Stats().ResetStatsAndAchievements();
    }

    /// <summary>
    /// Config.IsGOG, IApps.DlcInstalledForTests, the store result and the NPC registry are all
    /// static, so they outlive this instance and would carry into the next test unless they are put
    /// back here.
    /// </summary>
    public void Dispose()
    {
        NpcController.DestroyAllNpc();
        NpcController.GetNpcCacheDict().Clear();
        Config.IsGOG = false;
        IApps.DlcInstalledForTests = false;
        SteamUserStats.StoreResultForTests = EResult.k_EResultOK;
        SteamUserStats.ResetAllStats(true);
        _game.Dispose();
    }

    /// <summary>
    /// The bool returned by GetStat is ignored, so the result is whatever GetStat writes to its out
    /// parameter.
    /// </summary>
    private static int Stat(string name)
    {
        int value;
        SteamUserStats.GetStat(name, out value);
        return value;
    }

    [Fact]
    public void AtStartTheStatsAreLoadedAndAnEventCountsOnFromThem()
    {
        // Seeded before Start because the counts below build on what the game loads: 7 traps, and
        // 29 bodies, one short of the 30 that ACH_HIDE_30_BODIES needs.
        SteamUserStats.SetStat("NumUseTraps", 7);
        SteamUserStats.SetStat("NumHideBody", 29);
        _game.Start();
        _game.Run("frames 2");
        var stats = GameObject.Find("AppServices").GetComponent<SteamStatsAndAchievements>();
        Assert.True(stats.IsInit());

        AchievementController.Instance.ProcessAchievement(State.UseTrap);
        // A trap used takes nothing away from the levels passed without traps.
        AchievementController.Instance.ProcessAchievement(State.PassLevelWithoutTraps, -1);
        _game.Run("frames 1");
        // The seeded 7 plus one trap gives 8, and the -1 leaves the unseeded count at 0 rather
        // than taking it below zero.
        Assert.Equal(8, Stat("NumUseTraps"));
        Assert.Equal(0, Stat("NumPassLevelWithoutTraps"));

        // The thirtieth body hidden earns its achievement.
        AchievementController.Instance.ProcessAchievement(State.HideBody);
        // The seeded 29 plus this body makes 30, and the achievement shows as earned after one
        // frame.
        _game.Run("frames 1");
        bool achieved;
        SteamUserStats.GetAchievement("ACH_HIDE_30_BODIES", out achieved);
        Assert.True(achieved);
    }

    [Fact]
    public void AStoreThatBreaksAConstraintReloadsTheStatsWithoutCountingTheEarnedAchievementsAgain()
    {
        // Two achievements are already earned before start, and the game counts them into
        // NumCompleteAllAchievements as it loads, which gives the 2 asserted below.
        SteamUserStats.SetAchievement("ACH_START_PARTY_HARD");
        SteamUserStats.SetAchievement("ACH_PLAY_100_TIMES");
        _game.Start();
        _game.Run("frames 2");
        Assert.Equal(2, Stat("NumCompleteAllAchievements"));

        // From here the store answers with an invalid-parameter result. The count must stay at 2
        // after the reload, not climb to 2 + 2 = 4.
        SteamUserStats.StoreResultForTests = EResult.k_EResultInvalidParam;
        AchievementController.Instance.ProcessAchievement(State.UseTrap);
        _game.Run("frames 3");
        Assert.Equal(2, Stat("NumCompleteAllAchievements"));
    }

    /// <summary>
    /// A player spawner at the origin and a guest spawner 15 units along x, with 'guests' passed to
    /// the guest spawner. The tests then use repeated "key E" presses to take down the guests.
    /// </summary>
    private static void PlayerAndGuests(GameObject level, int guests)
    {
        GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
        GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(15, 0), guests);
    }

    [Fact]
    public void AWonLevelCountsItsGameAndKillsAndWithoutATrapItPassesWithoutTraps()
    {
        SteamUserStats.SetStat("NumKills", 997);
        SteamUserStats.SetStat("NumGames", 6);
        SteamUserStats.SetStat("NumPassLevelWithoutTraps", 2);
        // Two E presses, a frame apart, take down both guests and win the level: kills go 997 + 2
        // = 999, games 6 + 1 = 7, and levels without traps 2 + 1 = 3.
        _game.PlayLevel(level => PlayerAndGuests(level, 2));
        _game.Run("key E", "frames 1", "key E", "frames 2");
        Assert.True(GameController.Instance.IsWinGame);
        Assert.Equal(999, Stat("NumKills"));
        Assert.Equal(7, Stat("NumGames"));
        Assert.Equal(3, Stat("NumPassLevelWithoutTraps"));

        // A level won with a trap used does not.
        // Pause, QUIT, MAIN MENU, then CONTINUE and CLASSIC: the board.
        _game.QuitLevel();
        _game.Run("key Return", "key Return", "frames 1");
        _game.ChooseLevel(level =>
        {
            GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(15, 40));
            // The UObjectsContainer with its DynamicZ child is built under the level before the
            // gas trap spawner is added. Passing false to SetParent keeps their local transforms
            // as given.
            var container = new GameObject("UObjectsContainer");
            container.transform.SetParent(level.transform, false);
            new GameObject("DynamicZ").transform.SetParent(container.transform, false);
            GameRun.AddObjectSpawner(level, "Gas", UObjectBase.ObjectAiTypeE.GasTrap, new Vector2(15, 0));
        }, "key Return");
        // This level is won with the trap in play, so games go from 7 to 8 while levels without
        // traps stay at 3.
        _game.Run("frames 20", "key Space", "frames 2");
        Assert.True(GameController.Instance.IsWinGame);
        Assert.Equal(8, Stat("NumGames"));
        Assert.Equal(3, Stat("NumPassLevelWithoutTraps"));
    }

    [Fact]
    public void FiveKillsInARowCountTheirAchievement()
    {
        _game.PlayLevel(level => PlayerAndGuests(level, 6));
        // Six guests leave one more for a fifth kill. Four kills still leave NumKill5PeopleInRow
        // at 0.
        _game.Run("key E", "key E", "key E", "key E", "frames 1");
        Assert.Equal(0, Stat("NumKill5PeopleInRow"));
        // The fifth kill, with the two frames after it, raises the count to 1.
        _game.Run("key E", "frames 2");
        Assert.Equal(1, Stat("NumKill5PeopleInRow"));
    }

    [Fact]
    public void WinningTheLastLevelCompletesTheGameAndItsPolicemanStaysOpenToBePickedOnTheBoard()
    {
        // OpenLevels is static, and the finally block turns it off again even if an assert fails,
        // so later tests never see it on.
        Config.OpenLevels = true;
        try
        {
            _game.Start();
            _game.Run("key Return", "key Return", "frames 1");
            // Seven DownArrow presses move the board choice to the level asserted below,
            // DevLvl07Miami.
            for (var i = 0; i < 7; i++)
                _game.Run("key DownArrow");
            _game.ChooseLevel(level => PlayerAndGuests(level, 1), "key Return");
            Assert.Equal(LevelManager.Levels.DevLvl07Miami, LevelManager.Level);
            _game.Run("key E", "frames 2");
        }
        finally
        {
            Config.OpenLevels = false;
        }
        bool achieved;
        SteamUserStats.GetAchievement("ACH_COMPLETE_GAME", out achieved);
        Assert.True(achieved);

        // The game is restarted on the same run. The Policeman class can then be chosen and shows
        // its knife and handcuffs, which proves the completion above was kept.
        _game.Start();
        _game.Run("key Return", "key Return", "key Return", "frames 1");
        _game.ChooseClass(NpcStatusData.PlayerTypeE.Policeman);
        _game.ChooseLevel(level => PlayerAndGuests(level, 1), "key Return");
        var player = NpcController.GetPlayer(1);
        Assert.Equal(NpcStatusData.PlayerTypeE.Policeman, player.StatusData.PlayerType);
        Assert.Equal(Weapon.WeaponTypeE.Knife, player.CurrWeapon.WeaponType);
        Assert.Equal(ItemTemplate.ItemTidE.CopPlayerHandCuffs, player.GetInventory().GetCurrentItem());
    }

    [Fact]
    public void CompletingTheGameUnlocksItsAchievementAndOpensThePolicemanInTheSave()
    {
        _game.Start();
        _game.Run("key Return", "key Return", "frames 2");
        // Before the game is completed, the save still has the Policeman closed.
        Assert.False(SaveGameController.Instance.GetSaveGameData().IsOpenCharacter(NpcStatusData.PlayerTypeE.Policeman));

        // GameRun.Log returns what is logged while the action runs, and it is checked below for
        // the analytics line.
        var log = GameRun.Log(() =>
        {
            AchievementController.Instance.ProcessAchievement(State.CompleteGame);
            _game.Run("frames 2");
        });
        bool achieved;
        SteamUserStats.GetAchievement("ACH_COMPLETE_GAME", out achieved);
        Assert.True(achieved);
        Assert.Equal(1, Stat("NumCompleteGame"));
        // The one achievement earned makes NumCompleteAllAchievements 1.
        Assert.Equal(1, Stat("NumCompleteAllAchievements"));
        Assert.True(SaveGameController.Instance.GetSaveGameData().IsOpenCharacter(NpcStatusData.PlayerTypeE.Policeman));
        Assert.Contains("Analytics: complete achievement ACH_COMPLETE_GAME", log);
    }

    [Fact]
    public void TheGogBuildShowsItsAchievementsAndAsksGalaxyForTheAddOn()
    {
        // In the GOG build AppServices has no SteamManager, and Dispose sets IsGOG back to false.
        Config.IsGOG = true;
        _game.Start();
        _game.Run("key Return", "key Return", "frames 1");
        Assert.Null(GameObject.Find("AppServices").GetComponent<SteamManager>());
        // This call uses GOG's own event enum, and after the restart the achievements screen lists
        // it as "UseTrap: 1".
        AchievementController.Instance.ProcessAchievement(GOGStatsAndAchievements.EClientGameState.UseTrap);

        _game.Start();
        _game.Run("key Return");
        Assert.Equal("*CONTINUE NEW GAME LOCAL COOP ACHIEVEMENTS OPTIONS QUIT", _game.Buttons(Gui.TitleScrn.titleScreenMenu));
        // Going by the asterisk, the selection starts on CONTINUE, and three DownArrow presses
        // move it through NEW GAME and LOCAL COOP to ACHIEVEMENTS.
        _game.Run("key DownArrow", "key DownArrow", "key DownArrow", "key Return");
        Assert.True(Gui.TitleScrn.achievementsMenu.IsShow());
        Assert.Contains("UseTrap: 1\nPassLevelWithoutTraps: 0", _game.Screen());
        _game.Run("key Escape");
        Assert.True(Gui.TitleScrn.titleScreenMenu.IsShow());

        // Without the add-on Continue goes straight to the board; with it, to the campaign choice.
        _game.Run("key UpArrow", "key UpArrow", "key UpArrow", "key Return", "frames 1");
        Assert.True(Gui.BoardScrn.IsShow());
        // With the add-on reported as installed, the restarted title menu adds CLASSIC and HIGH
        // CRIMES (DLC) after Continue, with CLASSIC selected.
        IApps.DlcInstalledForTests = true;
        _game.Start();
        _game.Run("key Return", "key Return");
        Assert.Equal("CONTINUE NEW GAME LOCAL COOP ACHIEVEMENTS OPTIONS QUIT *CLASSIC HIGH CRIMES (DLC)",
            _game.Buttons(Gui.TitleScrn.titleScreenMenu));
    }

    [Fact]
    public void TheGogBuildCountsTheEventsOfPlayInGalaxysStats()
    {
        Config.IsGOG = true;
        // This is the same two-guest level as the Steam test, and it gives one game played, two
        // kills and one level passed without traps in Galaxy's stats.
        _game.PlayLevel(level => PlayerAndGuests(level, 2));
        _game.Run("key E", "frames 1", "key E", "frames 2");
        Assert.Equal(1, GalaxyInstance.Stats().GetStatInt("PlayGame"));
        Assert.Equal(2, GalaxyInstance.Stats().GetStatInt("Kill"));
        Assert.Equal(1, GalaxyInstance.Stats().GetStatInt("PassLevelWithoutTraps"));
    }
}
