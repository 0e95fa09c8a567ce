/*
 * Each test starts a new campaign from the title through StartWithSave, which writes the save file
 * and opens the level board; the test owns the returned GameRun through using. Key sequences and
 * direct calls then walk the title menu, the overwrite prompt, the campaign list with its add-on,
 * local co-op, level loading and the pause menu. Button texts come from Buttons, where "*" marks
 * the selected entry. Program.SceneContent and SteamApps.DlcInstalledForTests are static, so each
 * test that sets one resets it in finally.
 */
using System;
using System.IO;
using App.View;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.SaveGame;
using UnityEngine;
using Xunit;

public class GameFlowTests
{
    /// <summary>
    /// The main campaign's board with LVL01 selected; a level's number follows its place in this
    /// list, and LVL05VEGAS is sixth.
    /// </summary>
    private const string Board = "*LVL01 LVL02ROOF LVL02NEON LVL03RANCHO LVL04SAWMILLP LVL05VEGAS DEVLVL06YACHT DEVLVL07MIAMI PLAYER 1: COMMON BACK";

    /// <summary>
    /// Starts a new campaign by keys, leaving the board open.
    /// </summary>
    private static GameRun StartWithSave()
    {
        var game = new GameRun();
        game.Start();
        // Return passes the splash, the second Return picks NEW GAME, and the frame lets the board
        // open.
        game.Run("key Return", "key Return", "frames 1");
        return game;
    }

    [Fact]
    public void NewGameCreatesTheSaveAndOpensTheBoardAndAskesBeforeOverwriting()
    {
        using (var game = StartWithSave())
        {
            Assert.True(File.Exists(Path.Combine(game.PersistentDataPath, "saveGame.data")));
            Assert.True(Gui.BoardScrn.IsShow());
            Assert.False(Gui.TitleScrn.IsShow());
            Assert.Equal(Board, game.Buttons(Gui.BoardScrn));
            Assert.Contains("InfoSignChange/Title: SELECT LEVEL", game.Screen());

            // With a save present, the title now begins with CONTINUE, selected.
            game.Run("key Escape", "frames 1");
            Assert.Equal("*CONTINUE NEW GAME LOCAL COOP WORKSHOP OPTIONS QUIT", game.Buttons(Gui.TitleScrn.titleScreenMenu));
            game.Run("key DownArrow", "key DownArrow");
            Assert.Equal("CONTINUE NEW GAME *LOCAL COOP WORKSHOP OPTIONS QUIT", game.Buttons(Gui.TitleScrn.titleScreenMenu));
            // Back up to NEW GAME. Because a save exists, it asks before overwriting, and Escape
            // leaves the selection where it was.
            game.Run("key UpArrow", "key Return");
            Assert.True(Gui.TitleScrn.rewriteSaveGamePopUp.IsShow());
            Assert.Contains("MessageTitleText/Label: START NEW GAME", game.Screen());
            game.Run("key Escape");
            Assert.False(Gui.TitleScrn.rewriteSaveGamePopUp.IsShow());
            Assert.Equal("CONTINUE *NEW GAME LOCAL COOP WORKSHOP OPTIONS QUIT", game.Buttons(Gui.TitleScrn.titleScreenMenu));

            // The second Return confirms the prompt, and the new campaign opens the board again.
            game.Run("key Return", "key Return", "frames 1");
            Assert.True(Gui.BoardScrn.IsShow());
        }
    }

    [Fact]
    public void ContinueOffersTheCampaignsAndTheAddOnStaysInTheStoreUntilOwned()
    {
        using (var game = StartWithSave())
        {
            // The restart finds the first run's save still on disk, so the title offers CONTINUE.
            game.Start();
            game.Run("key Return", "key Return", "key Escape");
            Assert.Equal("*CONTINUE NEW GAME LOCAL COOP WORKSHOP OPTIONS QUIT", game.Buttons(Gui.TitleScrn.titleScreenMenu));
            // CONTINUE adds the campaign entries below the menu, with CLASSIC selected.
            game.Run("key Return");
            Assert.Equal("CONTINUE NEW GAME LOCAL COOP WORKSHOP OPTIONS QUIT *CLASSIC HIGH CRIMES (DLC)",
                game.Buttons(Gui.TitleScrn.titleScreenMenu));

            // Without the add-on, choosing it opens its store page in the Steam overlay instead of
            // the board.
            var log = GameRun.Log(() => game.Run("key DownArrow", "key Return", "frames 1"));
            Assert.Contains("Steam overlay: http://store.steampowered.com/app/554791", log);
            Assert.False(Gui.BoardScrn.IsShow());

            // With the flag set for one Return, the add-on counts as owned and its board opens.
            Steamworks.SteamApps.DlcInstalledForTests = true;
            try
            {
                game.Run("key Return", "frames 1");
            }
            finally
            {
                Steamworks.SteamApps.DlcInstalledForTests = false;
            }
            Assert.Equal("*DLC2SKYSCRAPPER PLAYER 1: COMMON BACK", game.Buttons(Gui.BoardScrn));
            Assert.Equal(BoardSceeen.BoardScreenContentE.DLC2, BoardSceeen.currentContent);

            // Going back to the title and through CONTINUE and CLASSIC brings the main board back.
            game.Run("key Escape", "frames 1", "key Return", "key Return", "frames 1");
            Assert.Equal(BoardSceeen.BoardScreenContentE.MainContent, BoardSceeen.currentContent);
            Assert.Equal(Board, game.Buttons(Gui.BoardScrn));
        }
    }

    [Fact]
    public void LocalCoopFromTitleAndMultiplayerMenuOpensTheBoard()
    {
        using (var game = StartWithSave())
        {
            game.Start();
            // After the restart the title starts on CONTINUE, so two DownArrows reach LOCAL COOP.
            game.Run("key Return", "key DownArrow", "key DownArrow", "key Return", "frames 1");
            Assert.Equal(GameController.GameTypeE.LocalCoop, GameController.Instance.GameType);
            Assert.True(Gui.BoardScrn.IsShow());

            game.Run("key Escape", "frames 1");
            Assert.True(Gui.TitleScrn.IsShow());
            // Reset so that the multiplayer path below has to set LocalCoop itself.
            GameController.Instance.GameType = GameController.GameTypeE.SinglePlayer;
            Gui.TitleScrn.ShowMultiplayerMenu();
            Assert.Equal("*LOCAL COOP NETWORK COOP BACK", game.Buttons(Gui.TitleScrn.multiplayerMenu));
            game.Run("key Escape");
            Assert.True(Gui.TitleScrn.titleScreenMenu.IsShow());
            Gui.TitleScrn.ShowMultiplayerMenu();
            game.Run("key Return", "frames 1");
            Assert.Equal(GameController.GameTypeE.LocalCoop, GameController.Instance.GameType);
            Assert.True(Gui.BoardScrn.IsShow());
        }
    }

    [Fact]
    public void BoardLoadsTheChosenLevelAndTheLevelStartsWithMusicTimerAndObjective()
    {
        using (var game = StartWithSave())
        {
            // Builds AssetRoot/Gui in every scene loaded while the hook is set, so the level finds
            // its GUI container.
            Program.SceneContent = name =>
            {
                var root = new GameObject("AssetRoot");
                new GameObject("Gui").transform.SetParent(root.transform, false);
            };
            try
            {
                game.Run("key Return", "frames 1");
            }
            finally
            {
                Program.SceneContent = null;
            }
            Assert.Equal(LevelManager.Levels.Lvl01, UnityEngine.Object.FindObjectOfType<EnterPoint>().Level);
            Assert.Equal(1, SaveGameController.Instance.GetSaveGameData().CurrentLevelNum);
            Assert.Same(GameObject.Find("AssetRoot/Gui"), GameController.Instance.GuiContainer);
            Assert.True(GameRun.Sound("DontStopParty").isPlaying);
            Assert.False(GameRun.Sound("MainTheme2").isPlaying);
            game.Run("frames 30");
            var screen = game.Screen();
            // After 30 frames the level timer shows 09 minutes, and the objective caption under
            // that container has begun with KILL.
            Assert.Contains("LevelTimer(Clone)/Timer/MinText: 09", screen);
            Assert.Contains("AssetRoot/Gui/LevelObjective(Clone)/ObjectiveText: KILL", screen);

            // Loaded after the hook is cleared. Vegas is the sixth board entry, hence level number
            // 6, and its ambience replaces the first level's music.
            Program.LoadScene("Lvl05Vegas");
            Assert.Equal(6, GameController.Instance.currentLevelNum);
            Assert.True(GameRun.Sound("amb_vegas").isPlaying);
            Assert.False(GameRun.Sound("DontStopParty").isPlaying);
        }
    }

    [Fact]
    public void EscapePausesAndThePauseMenuReachesControlsQuitAndTheTitle()
    {
        using (var game = StartWithSave())
        {
            // Return loads LVL01, and Escape pauses with time stopped.
            game.Run("key Return", "frames 1", "key Escape");
            var pause = Gui.GamePauseScrn;
            Assert.True(pause.IsShow());
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal("*RESUME OPTIONS CONTROLS QUIT", game.Buttons(pause.gamePauseMenu));

            game.Run("key DownArrow", "key DownArrow", "key Return");
            Assert.True(pause.controlsMenu.IsShow());
            game.Run("key Escape");
            Assert.False(pause.controlsMenu.IsShow());
            Assert.Equal("*RESUME OPTIONS CONTROLS QUIT", game.Buttons(pause.gamePauseMenu));

            game.Run("key DownArrow", "key DownArrow", "key DownArrow", "key Return");
            Assert.True(pause.quitPopUp.IsShow());
            Assert.Contains("Button1/Label: MAIN MENU", game.Screen());
            game.Run("key Escape");
            Assert.False(pause.quitPopUp.IsShow());
            // Focus stayed on QUIT, so UpArrow lands on CONTROLS.
            game.Run("key UpArrow");
            Assert.Equal("RESUME OPTIONS *CONTROLS QUIT", game.Buttons(pause.gamePauseMenu));

            // One RightArrow moves to MAIN MENU; going back to the title restores the time scale
            // and starts the title music.
            game.Run("key DownArrow", "key Return", "key RightArrow", "key Return", "frames 1");
            Assert.Equal(1f, Time.timeScale);
            Assert.True(Gui.TitleScrn.IsShow());
            Assert.True(GameRun.Sound("MainTheme2").isPlaying);

            game.Run("key Return", "key Return", "frames 1", "key Return", "frames 1", "key Escape");
            // In the pause menu of the re-entered level, QUIT followed by two RightArrows reaches
            // the button that ends the program.
            game.Run("key DownArrow", "key DownArrow", "key DownArrow", "key Return", "key RightArrow", "key RightArrow", "key Return");
            Assert.True(Program.QuitRequested);
        }
    }
}
