using System;
using System.Collections.Generic;
using App.View;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game.SaveGame;
using Assets.Scripts.Controllers.Game.Twitch;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Npc;
using Assets.Scripts.Weapons;
using UnityEngine;
using Achievements = Assets.Scripts.Controllers.Game.AchievementController.AchievementController;
using State = Assets.Scripts.Controllers.Game.AchievementController.SteamStatsAndAchievements.EClientGameState;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// The state of the game being played: single player or local co-op, the level and its
    /// interface container, and whether the level is won or lost.
    /// </summary>
    public class GameController
    {
        public enum GameTypeE
        {
            SinglePlayer,
            LocalCoop,
            TestChamber
        }

        public static readonly GameController Instance = new GameController();

        private ScreenInventory _screenInventory;

        private ComboController _comboController;

        public GameTypeE GameType { get; set; }

        public bool IsWorkshop;

        public GameObject GuiContainer;

        public int currentLevelNum;

        public bool IsWinGame;

        public bool IsLoosedGame;

        private float _levelStartTime;

        private int _pauseEndFrame = -1;

        /// <summary>
        /// Starts the level that LevelManager names, with its interface under guiContainer; the
        /// players may move and attack, each local player with no class chosen plays Common, and
        /// in local co-op the two share the keyboard. The level counts as a game played.
        /// </summary>
        public void StartLevel(GameObject guiContainer)
        {
            GuiContainer = guiContainer;
            currentLevelNum = LevelManager.GetLevelNum(LevelManager.Level);
            IsWinGame = false;
            IsLoosedGame = false;
            KilledCount = 0;
            Score = 0;
            _comboController = new ComboController();
            ObjectsContainer = GameObject.Find("AssetRoot/Level/Objects");
            _screenInventory = new ScreenInventory();
            twitchPointCoinController = new TwitchPointCoinController();
            PlayerCanControll = true;
            PlayerCanAttack = true;
            var players = GameType == GameTypeE.LocalCoop ? 2 : 1;
            for (var playerId = 1; playerId <= players; playerId++)
            {
                if (!localPlayersTypes.ContainsKey(playerId))
                    localPlayersTypes[playerId] = NpcStatusData.PlayerTypeE.Common;
            }
            KeyboardInputMapperData.TwoPlayersOnKeyboard = GameType == GameTypeE.LocalCoop;
            Pause(false);
            _levelStartTime = Time.time;
            Achievements.Instance.TrapUsedInLevel = false;
            Achievements.Instance.ProcessGameEvent(State.PlayGame);
        }

        /// <summary>
        /// The level is lost (the timer ran out, or the last player is dead or arrested) unless it
        /// has ended already; the players no longer take input. A loss with one civilian left to
        /// kill counts as LoseLevelWith1Alive.
        /// </summary>
        public void LooseGame()
        {
            if (IsWinGame || IsLoosedGame)
                return;
            IsLoosedGame = true;
            NpcController.CanPlayerControll(false);
            if (NpcController.Instance.NpcCount == 1)
                Achievements.Instance.ProcessGameEvent(State.LoseLevelWith1Alive);
        }

        /// <summary>
        /// A paused game stands still: time does not pass and the players take no input (IsPaused).
        /// </summary>
        public void Pause(bool paused)
        {
            Time.timeScale = paused ? 0f : 1f;
            _pauseEndFrame = paused ? -1 : Time.frameCount;
        }

        /// <summary>
        /// True while the game is paused and through the frame the pause ends in, whose key was
        /// the pause menu's.
        /// </summary>
        public bool IsPaused
        {
            get { return Time.timeScale == 0f || Time.frameCount == _pauseEndFrame; }
        }

        /// <summary>
        /// Leaves the level, its NPCs and targets removed, for the given scene, which then opens
        /// the screen the action names.
        /// </summary>
        public void QuitLevel(AppLoaderMainMenu.AppLoaderAction action, string sceneName)
        {
            Pause(false);
            IsWorkshop = false;
            NpcController.DestroyAllNpc();
            DamageController.DestroyAllWeaponInst();
            FogOfWarController.IsInited = false;
            UObjectsController.DestroyAllUObject();
            TargetController.DestroyAllTarget();
            Objects.ThiefFunc.Reset();
            TwitchInteractionController.Instance.Destruct();
            ServerInteractionController.Destruct();
            AudioController.Instance.StopAllAudio();
            AppLoaderMainMenu.appLoaderAction = action;
            Application.LoadLevel(sceneName);
        }

        public bool PlayerCanControll;

        public bool PlayerCanAttack;

        /// <summary>
        /// Set while a game message shows; the NPC counter stands still meanwhile.
        /// </summary>
        public bool GameMessageTriggered;

        public bool IsWorkshopPlayMode;

        /// <summary>
        /// Parent of the weapon instances spawned in the level: the scene's AssetRoot/Level/Objects.
        /// </summary>
        public GameObject ObjectsContainer;

        /// <summary>
        /// The character class each local player plays, by 1-based PlayerId.
        /// </summary>
        public Dictionary<int, NpcStatusData.PlayerTypeE> localPlayersTypes = new Dictionary<int, NpcStatusData.PlayerTypeE>();

        /// <summary>
        /// The level's Twitch chat client.
        /// </summary>
        public TwitchIRC twitchIRC;

        public UpdateUserListController updateUserListController;

        /// <summary>
        /// The level's point coins, which viewers pick by typing their code; made by StartLevel.
        /// </summary>
        public TwitchPointCoinController twitchPointCoinController;

        /// <summary>
        /// The NPC the police are arresting.
        /// </summary>
        public NpcBase PoliceArrestNpc { get; private set; }

        public void SetPoliceArrestNpc(NpcBase npc)
        {
            PoliceArrestNpc = npc;
        }

        /// <summary>
        /// The level is won unless it has ended already: the level timer stops, the won level counts
        /// as passed without traps when none was used, and in 3 minutes when it was; in the campaign
        /// the next level of the board's content opens in the save, which is written, and the last
        /// level of the main board completes the game.
        /// </summary>
        public void WinGame()
        {
            if (IsWinGame || IsLoosedGame)
                return;
            IsWinGame = true;
            Gui.GameScrn.levelTimer.SetManualTimer(true);
            Achievements.Instance.WinLevel();
            if (Time.time - _levelStartTime <= 3 * 60)
                Achievements.Instance.ProcessGameEvent(State.CompleteLevelIn3Min);
            var save = SaveGameController.Instance.GetSaveGameData();
            if (save == null || IsWorkshopPlayMode)
                return;
            var levels = BoardSceeen.GetLevels(BoardSceeen.currentContent);
            var next = levels.IndexOf(LevelManager.Level) + 1;
            if (next > 0 && next < levels.Count)
                save.OpenLevel(levels[next]);
            else if (next == levels.Count && BoardSceeen.currentContent == BoardSceeen.BoardScreenContentE.MainContent)
                Achievements.Instance.ProcessGameEvent(State.CompleteGame);
            SaveGameController.Instance.SaveGame();
        }

        /// <summary>
        /// The longest the cops chase, in physics ticks; NpcController raises it each time a player
        /// is to be arrested.
        /// </summary>
        public int CopMaxChaseTimer { get; set; }

        /// <summary>
        /// The kill counter on the level screen.
        /// </summary>
        public MainScreenScore MainScreenScore
        {
            get { return Gui.GameScrn.mainScreenScore; }
        }

        /// <summary>
        /// The civilians killed in this level.
        /// </summary>
        public int KilledCount { get; private set; }

        /// <summary>
        /// The players' prompts on the level screen.
        /// </summary>
        public StatusBarController GetStatusBarConroller()
        {
            return Gui.GameScrn.statusBar;
        }

        public void AddKilled()
        {
            KilledCount++;
            Achievements.Instance.ProcessGameEvent(State.Kill);
        }

        /// <summary>
        /// The points won in this level.
        /// </summary>
        public int Score { get; private set; }

        /// <summary>
        /// Adds the points of a kill to the level's score, with the kill's label. The character is
        /// the one the kill is told of (its killer, or the vampire that vanished); the level keeps
        /// one score for all its players.
        /// </summary>
        public void AddScore(int score, string text, NpcBase npc)
        {
            AddScoreTraps(score, text);
        }

        /// <summary>
        /// Adds the points of a trap's kill to the level's score; the level screen shows the score
        /// and the label with the points.
        /// </summary>
        public void AddScoreTraps(int score, string text)
        {
            Score += score;
            MainScreenScore.ShowScore(Score, text, score);
        }

        /// <summary>
        /// The players' win: they no longer take input and the ones still in play dance.
        /// </summary>
        public void PlayWinDanceGameBeh()
        {
            NpcController.CanPlayerControll(false);
            foreach (var player in NpcController.GetAllPlayersList())
            {
                if (!player.StatusData.IsDead && !player.StatusData.IsArrested)
                    player.LaunchAnimation(NpcBase.AnimationTypeE.Dance);
            }
        }

        /// <summary>
        /// Starts the timer of the AdrenalinKiller class, a bonus character.
        /// </summary>
        public static void InitStatemanTimer()
        {
            throw new NotImplementedException("the AdrenalinKiller class: nothing opens it or says how its timer runs");
        }

        /// <summary>
        /// The kill combos of this level.
        /// </summary>
        public ComboController GetComboController()
        {
            return _comboController;
        }

        public ScreenInventory GetScreenInventory()
        {
            return _screenInventory;
        }
    }
}
