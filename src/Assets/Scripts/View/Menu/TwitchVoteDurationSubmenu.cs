/*
 * Picker for the Twitch vote duration over the same five mm:ss strings as the pause picker, 01:00
 * to 03:00. Init loads the stored value into currentIndex and currentValue, labels it and wires
 * the previous and next buttons at child objects 0 and 1. ApplyChanges saves the chosen string
 * through GameOptionsController.
 */
using App.Core.ButtonsManager;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Core.Localization;
using System;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    public class TwitchVoteDurationSubmenu : SubmenuContext
    {
        public TwitchVoteDurationSubmenu(GameObject clip)
        {
            Init(clip);
        }

        public void Init(GameObject clip)
        {
            InitChilds(clip);
            availableValueList.Add("01:00");
            availableValueList.Add("01:30");
            availableValueList.Add("02:00");
            availableValueList.Add("02:30");
            availableValueList.Add("03:00");

            // The list must be filled before this call, because the stored vote duration is looked
            // up in it.
            ReadCurrentValueFromGameOptions();
            SetNewLabel(currentValue.ToUpper());
            var previousButton = new GestureButton(_menuButtonsGO[0], delegate
            {
                PreviousValue();
            }, null, null, null, null);
            _menuButtons.Add(previousButton);
            var nextButton = new GestureButton(_menuButtonsGO[1], delegate
            {
                NextValue();
            }, null, null, null, null);
            _menuButtons.Add(nextButton);
        }

        protected override void ApplyChanges()
        {
            // The chosen entry is passed on as text exactly as listed.
            GameOptionsController.Instance.SetTwitchVoteDuration(currentValue);
            GameOptionsController.Instance.UpdateGameOptions();
        }

        /// <summary>
        /// The loop stops at the first equal string. Example: a stored "03:00" gives index 4. A
        /// stored value outside the five entries leaves both fields unchanged.
        /// </summary>
        public void ReadCurrentValueFromGameOptions()
        {
            var index = 0;
            string twitchVoteDuration = GameOptionsController.Instance.GetTwitchVoteDuration();
            foreach (string value in availableValueList)
            {
                if (value.Equals(twitchVoteDuration))
                {
                    currentIndex = index;
                    currentValue = availableValueList[currentIndex];
                    break;
                }
                index++;
            }
        }

        /// <summary>
        /// The empty override means the base Back behaviour is skipped for this picker.
        /// </summary>
        protected override void Back()
        {
        }
    }
}
