using System;
using Assets.Scripts.Controllers.Game.AchievementController.GOG;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game.AchievementController
{
    /// <summary>
    /// Takes the game's achievement events to the store's stats and achievements component beside
    /// it.
    /// </summary>
    public class AchievementController : MonoBehaviour
    {
        public static AchievementController Instance;

        public GOGStatsAndAchievements gogStatsAndAchievements;

        private bool _achievementsInit;

        /// <summary>
        /// Set once the store's stats have been loaded.
        /// </summary>
        public bool SetInitAchievements
        {
            set { _achievementsInit = value; }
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
        /// The event happened value times. Steam's stats only count up, so a negative value (a trap
        /// used, against PassLevelWithoutTraps) adds nothing.
        /// </summary>
        public void ProcessAchievement(SteamStatsAndAchievements.EClientGameState state, int value)
        {
            for (int i = 0; i < value; i++)
                GetComponent<SteamStatsAndAchievements>().OnGameStateChange(state);
        }

        public void ProcessAchievement(GOGStatsAndAchievements.EClientGameState state)
        {
            throw new NotImplementedException("issue 10");
        }

        public void ProcessAchievement(GOGStatsAndAchievements.EClientGameState state, int value)
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
