using System;
using System.Collections;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game.AchievementController.GOG;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game.AchievementController
{
    /// <summary>
    /// Takes the game's achievement events to the store's stats and achievements component beside
    /// it: Steam's, or GOG's in the GOG build.
    /// </summary>
    public class AchievementController : MonoBehaviour
    {
        public static AchievementController Instance;

        public GOGStatsAndAchievements gogStatsAndAchievements;

        /// <summary>
        /// Set by a used trap's -1 against PassLevelWithoutTraps; a level's start clears it, and a
        /// level won without it counts as passed without traps.
        /// </summary>
        public bool TrapUsedInLevel;

        /// <summary>
        /// Set once Steam's stats have been loaded (SteamStatsAndAchievements.IsInit).
        /// </summary>
        public bool SetInitAchievements
        {
            set { GetComponent<SteamStatsAndAchievements>().isInit = value; }
        }

        private void Awake()
        {
            Instance = this;
        }

        public void ProcessAchievement(SteamStatsAndAchievements.EClientGameState state)
        {
            ProcessAchievement(state, 1);
        }

        /// <summary>
        /// The event happened value times. The stats only count up, so a negative value (a trap
        /// used, against PassLevelWithoutTraps) adds nothing but marks the level.
        /// </summary>
        public void ProcessAchievement(SteamStatsAndAchievements.EClientGameState state, int value)
        {
            TrapUsedInLevel |= value < 0;
            for (int i = 0; i < value; i++)
                GetComponent<SteamStatsAndAchievements>().OnGameStateChange(state);
        }

        public void ProcessAchievement(GOGStatsAndAchievements.EClientGameState state)
        {
            ProcessAchievement(state, 1);
        }

        public void ProcessAchievement(GOGStatsAndAchievements.EClientGameState state, int value)
        {
            TrapUsedInLevel |= value < 0;
            for (int i = 0; i < value; i++)
                gogStatsAndAchievements.OnGameStateChange(state);
        }

        /// <summary>
        /// A won level counts as passed without traps unless a trap was used in it. The trap that
        /// won it reports its use after its kill, so the level is judged on the next frame.
        /// </summary>
        public void WinLevel()
        {
            StartCoroutine(PassLevel());
        }

        private IEnumerator PassLevel()
        {
            yield return null;
            if (!TrapUsedInLevel)
                ProcessGameEvent(SteamStatsAndAchievements.EClientGameState.PassLevelWithoutTraps);
        }

        /// <summary>
        /// A game event, to the store of the running build as UObjectsController.cs reports it:
        /// Steam's, or GOG's stat of the same name in the GOG build.
        /// </summary>
        public void ProcessGameEvent(SteamStatsAndAchievements.EClientGameState state)
        {
            if (!GameOptionsController.Instance.IsGOG)
                ProcessAchievement(state);
            else
                ProcessAchievement((GOGStatsAndAchievements.EClientGameState)Enum.Parse(typeof(GOGStatsAndAchievements.EClientGameState), state.ToString()));
        }
    }
}
