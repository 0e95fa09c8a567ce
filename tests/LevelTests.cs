using System;
using System.Linq;
using App.View;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Npc;
using UnityEngine;
using Xunit;
using AiType = NpcAiController.NpcAiTypeE;

/// <summary>
/// A level as the program starts it from the board, its scene holding only spawners: the players'
/// classes and keys, the level's end and the campaign's progress on the board.
/// </summary>
public class LevelTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own GameRun and folder.
    /// </summary>
    private readonly GameRun _game = new GameRun();

    public void Dispose()
    {
        _game.Dispose();
    }

    /// <summary>
    /// The player starts at the origin with the only guest 15 to its right, so one E stab in the
    /// win test kills the last guest.
    /// </summary>
    private static void PlayerAndGuest(GameObject level)
    {
        GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
        GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(15, 0));
    }

    /// <summary>
    /// Joins the whole timer lines, so comparing two calls catches any change in the shown time.
    /// </summary>
    private string Timer()
    {
        return string.Join(" ", _game.Screen().Split('\n').Where(e => e.Contains("LevelTimer(Clone)/Timer/")));
    }

    [Fact]
    public void InCoopEachPlayerMovesByItsOwnKeysAndTheLastPlayerKilledLosesTheLevel()
    {
        _game.PlayCoopLevel(level =>
        {
            GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
            GameRun.AddSpawner(level, "Player", AiType.Player, new Vector2(0, 100));
            // The guest is 300 away, so no step here reaches it; the players are killed directly.
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(300, 0));
        });
        var one = NpcController.GetPlayer(1);
        var two = NpcController.GetPlayer(2);
        Assert.Equal(NpcStatusData.PlayerTypeE.Common, one.StatusData.PlayerType);
        Assert.Equal(NpcStatusData.PlayerTypeE.Common, two.StatusData.PlayerType);

        // Each player's own mapper reads the keys, in the frame the player walks; paused, neither walks.
        _game.Run("key D");
        Assert.True(one.GetReyCastPosition().x > 0);
        Assert.Equal(0, two.GetReyCastPosition().x);
        _game.Run("key RightArrow");
        var walked = two.GetReyCastPosition().x;
        Assert.True(walked > 0);
        // RightArrow is sent while paused, so player two's x must stay where it walked.
        _game.Run("key Escape", "key RightArrow", "key Return", "frames 1");
        Assert.Equal(walked, two.GetReyCastPosition().x);

        // A dead player takes no input, and the level goes on while the other plays.
        NpcController.KillNpc(one);
        var x = one.GetReyCastPosition().x;
        _game.Run("key D", "frames 30");
        Assert.Equal(x, one.GetReyCastPosition().x);
        Assert.False(GameController.Instance.IsLoosedGame);

        NpcController.KillNpc(two);
        Assert.True(GameController.Instance.IsLoosedGame);
        _game.Run("key Escape", "key Return", "frames 1");
        Assert.False(GameController.Instance.PlayerCanControll);
    }

    [Fact]
    public void TheLastKillWinsOnceStopsTheTimerAndOpensTheNextLevelOfTheBoard()
    {
        _game.PlayLevel(PlayerAndGuest);
        _game.Run("key E", "frames 1");
        Assert.True(GameController.Instance.IsWinGame);
        var timer = Timer();
        // At the default step of 1/60 s, 600 frames are 10 s of game time, yet the timer text must
        // not change.
        _game.Run("frames 600");
        Assert.Equal(timer, Timer());
        Assert.False(GameRun.Sound("knife_kill").isPlaying);
        // Once the level is won, a later loss must not count.
        GameController.Instance.LooseGame();
        Assert.False(GameController.Instance.IsLoosedGame);

        // MAIN MENU, CONTINUE, CLASSIC: the second level is open and plays in the same run.
        _game.QuitLevel();
        _game.Run("key Return", "key Return", "frames 1", "key DownArrow", "key DownArrow");
        Assert.EndsWith("*PLAYER 1: COMMON BACK", _game.Buttons(Gui.BoardScrn));
        // UpArrow moves the selection from the class button back onto the second level.
        _game.ChooseLevel(PlayerAndGuest, "key UpArrow", "key Return");
        Assert.Equal(LevelManager.Levels.Lvl02Roof, LevelManager.Level);
        Assert.NotNull(NpcController.GetPlayer(1));
        Assert.False(GameController.Instance.IsWinGame);
    }

    [Fact]
    public void OpenLevelsOpensEveryLevelOfTheMainBoard()
    {
        // OpenLevels is static, so the finally block restores it for the tests that follow.
        Config.OpenLevels = true;
        try
        {
            _game.Start();
            _game.Run("key Return", "key Return", "frames 1", "key DownArrow");
            Assert.StartsWith("LVL01 *LVL02ROOF", _game.Buttons(Gui.BoardScrn));
            // Six more DownArrows from LVL02ROOF reach DEVLVL07MIAMI, the last level before the
            // class button.
            _game.Run("key DownArrow", "key DownArrow", "key DownArrow", "key DownArrow", "key DownArrow", "key DownArrow");
            Assert.EndsWith("*DEVLVL07MIAMI PLAYER 1: COMMON BACK", _game.Buttons(Gui.BoardScrn));
        }
        finally
        {
            Config.OpenLevels = false;
        }
    }
}
