using System;
using System.Linq;
using Assets.Scripts.Core.Localization;
using Galaxy.Api;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game.AchievementController.GOG
{
    /// <summary>
    /// Stats and add-on ownership of the GOG build, kept by GOG Galaxy.
    /// </summary>
    public class GOGStatsAndAchievements : MonoBehaviour
    {
        public enum EClientGameState
        {
            UseTrap,
            PassLevelWithoutTraps,
            PlayGame,
            Kill,
            HideBody,
            Kill5PeopleInRow,
            Kill10PeopleInRow,
            Kill15PeopleInRow,
            Die,
            KillCallingCop,
            CompleteGame,
            LoseLevelWith1Alive,
            KillStuned,
            CompleteLevelIn3Min
        }

        /// <summary>
        /// The add-on's id, as the Steam build names it (TitleScreenMenu).
        /// </summary>
        private const ulong DLC2ProductId = 554791;

        public bool HasDLC2()
        {
            return GalaxyInstance.Apps().IsDlcInstalled(DLC2ProductId);
        }

        /// <summary>
        /// The event adds one to its stat, which has the event's name.
        /// </summary>
        public void OnGameStateChange(EClientGameState state)
        {
            GalaxyInstance.Stats().SetStatInt(state.ToString(), GalaxyInstance.Stats().GetStatInt(state.ToString()) + 1);
        }

        /// <summary>
        /// The achievements page: each stat with its count, a line each.
        /// </summary>
        public string GetAchievementsText()
        {
            return string.Join("\n", Enum.GetValues(typeof(EClientGameState)).Cast<EClientGameState>()
                .Select(e => Lang.Transl(e.ToString()) + ": " + GalaxyInstance.Stats().GetStatInt(e.ToString())).ToArray());
        }
    }
}
