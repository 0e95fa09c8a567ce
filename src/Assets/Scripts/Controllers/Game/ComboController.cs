using Assets.Scripts.Combo;
using Assets.Scripts.Core.Localization;
using UnityEngine;
using Achievements = Assets.Scripts.Controllers.Game.AchievementController.AchievementController;
using State = Assets.Scripts.Controllers.Game.AchievementController.SteamStatsAndAchievements.EClientGameState;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// Counts kill combos and shows them on the level screen: a kill that comes within ComboTime
    /// of the one before adds to the combo, a later one starts a new combo.
    /// </summary>
    public class ComboController
    {
        /// <summary>
        /// The seconds within which the next kill goes on with the combo.
        /// </summary>
        private const float ComboTime = 3f;

        private float _lastKillTime = float.NegativeInfinity;

        /// <summary>
        /// The kills of the running combo.
        /// </summary>
        private int _count;

        /// <summary>
        /// Counts a kill of the given kind into the combo; the level screen shows the combo, under
        /// the text or, when the text is empty, under the name of the kind, from its second kill on.
        /// The 5th, 10th and 15th kill in a row count their achievement events.
        /// </summary>
        public void UpdateCombo(ComboBase.ComboTypeE type, string text)
        {
            if (Time.time - _lastKillTime > ComboTime)
                _count = 0;
            _count++;
            _lastKillTime = Time.time;
            if (_count == 5)
                Achievements.Instance.ProcessGameEvent(State.Kill5PeopleInRow);
            else if (_count == 10)
                Achievements.Instance.ProcessGameEvent(State.Kill10PeopleInRow);
            else if (_count == 15)
                Achievements.Instance.ProcessGameEvent(State.Kill15PeopleInRow);
            var label = string.IsNullOrEmpty(text)
                ? Lang.Transl(type == ComboBase.ComboTypeE.MultipleKill ? "multiple kill" : "combo")
                : text;
            GameController.Instance.MainScreenScore.ShowCombo(label, _count);
        }
    }
}
