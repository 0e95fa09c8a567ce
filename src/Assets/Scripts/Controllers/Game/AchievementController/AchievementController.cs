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
        /// used, against PassLevelWithoutTraps) adds nothing.
        /// </summary>
        public void ProcessAchievement(SteamStatsAndAchievements.EClientGameState state, int value)
        {
            for (int i = 0; i < value; i++)
                GetComponent<SteamStatsAndAchievements>().OnGameStateChange(state);
        }

        public void ProcessAchievement(GOGStatsAndAchievements.EClientGameState state)
        {
            ProcessAchievement(state, 1);
        }

        public void ProcessAchievement(GOGStatsAndAchievements.EClientGameState state, int value)
        {
            for (int i = 0; i < value; i++)
                gogStatsAndAchievements.OnGameStateChange(state);
        }
    }
}
