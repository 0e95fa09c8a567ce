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
    }
}
