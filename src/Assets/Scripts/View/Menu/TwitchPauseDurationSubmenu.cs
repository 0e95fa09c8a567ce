/*
 * Picker for the Twitch pause duration that cycles through five fixed mm:ss strings, from 01:00 to
 * 03:00 in 30-second steps. Init reads the stored value, shows it on the label and wires child
 * buttons 0 and 1 to PreviousValue and NextValue. ApplyChanges writes the current string back to
 * the game options.
 */
using App.Core.ButtonsManager;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Core.Localization;
using System;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    public class TwitchPauseDurationSubmenu : SubmenuContext
    {
        public TwitchPauseDurationSubmenu(GameObject clip)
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

            // The stored value is matched against the list, so this read must come after the list
            // is filled; the label then shows the result.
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
            // The value is stored as the displayed string, for example "02:30", not as a number of
            // seconds.
            GameOptionsController.Instance.SetTwitchPauseDuration(currentValue);
            GameOptionsController.Instance.UpdateGameOptions();
        }

        /// <summary>
        /// Linear, exact, case-sensitive match on the string. Example: a stored "02:00" gives index
        /// 2 and value "02:00". A stored string not in the list, such as "2:00", matches nothing
        /// and leaves currentIndex and currentValue as they were.
        /// </summary>
        public void ReadCurrentValueFromGameOptions()
        {
            var index = 0;
            string twitchPauseDuration = GameOptionsController.Instance.GetTwitchPauseDuration();
            foreach (string value in availableValueList)
            {
                if (value.Equals(twitchPauseDuration))
                {
                    currentIndex = index;
                    currentValue = availableValueList[currentIndex];
                    break;
                }
                index++;
            }
        }

        /// <summary>
        /// Back is overridden with an empty body, so the base class's Back behaviour does not run
        /// for this picker.
        /// </summary>
        protected override void Back()
        {
        }
    }
}
