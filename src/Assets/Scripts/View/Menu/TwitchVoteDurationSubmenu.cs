using App.Core.ButtonsManager;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Core.Localization;
using System;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// Cycles the vote duration through fixed "mm:ss" steps from one to three minutes in 30 second
    /// increments.
    /// </summary>
    public class TwitchVoteDurationSubmenu : SubmenuContext
    {
        public TwitchVoteDurationSubmenu(GameObject clip)
        {
            Init(clip);
        }

        public void Init(GameObject clip)
        {
            InitChilds(clip);
            // Same list as the pause submenu; stored values are compared with exact string
            // equality.
            availableValueList.Add("01:00");
            availableValueList.Add("01:30");
            availableValueList.Add("02:00");
            availableValueList.Add("02:30");
            availableValueList.Add("03:00");

            // Runs after the list is filled; a stored value not in the list leaves the current
            // index unchanged.
            ReadCurrentValueFromGameOptions();
            SetNewLabel(currentValue.ToUpper());
            var gestureButton = new GestureButton(_menuButtonsGO[0], delegate
            {
                PreviousValue();
            }, null, null, null, null);
            _menuButtons.Add(gestureButton);
            var gestureButton2 = new GestureButton(_menuButtonsGO[1], delegate
            {
                NextValue();
            }, null, null, null, null);
            _menuButtons.Add(gestureButton2);
        }

        /// <summary>
        /// Stores the chosen string and writes the options at once.
        /// </summary>
        protected override void ApplyChanges()
        {
            GameOptionsController.Instance.SetTwitchVoteDuration(currentValue);
            GameOptionsController.Instance.UpdateGameOptions();
        }

        public void ReadCurrentValueFromGameOptions()
        {
            var num = 0;
            string twitchVoteDuration = GameOptionsController.Instance.GetTwitchVoteDuration();
            foreach (string text in availableValueList)
            {
                if (text.Equals(twitchVoteDuration))
                {
                    currentIndex = num;
                    currentValue = availableValueList[currentIndex];
                    break;
                }
                num++;
            }
        }

        /// <summary>
        /// Empty on purpose, so back neither reverts nor applies anything.
        /// </summary>
        protected override void Back()
        {
        }
    }
}
