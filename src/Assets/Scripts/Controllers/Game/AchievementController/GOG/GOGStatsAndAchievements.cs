using System;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game.AchievementController.GOG
{
    /// <summary>
    /// Stats, achievements and add-on ownership of the GOG build.
    /// </summary>
    public class GOGStatsAndAchievements : MonoBehaviour
    {
        public enum EClientGameState
        {
            UseTrap,
            PassLevelWithoutTraps
        }

        public bool HasDLC2()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
