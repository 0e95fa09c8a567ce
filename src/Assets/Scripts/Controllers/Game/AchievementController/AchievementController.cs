using System;
using Assets.Scripts.Controllers.Game.AchievementController.GOG;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game.AchievementController
{
    /// <summary>
    /// Holds the store's stats and achievements component.
    /// </summary>
    public class AchievementController : MonoBehaviour
    {
        public static AchievementController Instance;

        public GOGStatsAndAchievements gogStatsAndAchievements;

        /// <summary>
        /// Set once the store's stats have been loaded.
        /// </summary>
        public bool SetInitAchievements
        {
            set { throw new NotImplementedException("issue 10"); }
        }

        public void ProcessAchievement(SteamStatsAndAchievements.EClientGameState state)
        {
            throw new NotImplementedException("issue 10");
        }

        public void ProcessAchievement(SteamStatsAndAchievements.EClientGameState state, int value)
        {
            throw new NotImplementedException("issue 10");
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
