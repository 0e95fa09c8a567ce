using System.Collections.Generic;
using App.Core.ButtonsManager;
using App.View;
using Assets.Scripts.Core.Localization;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// A value row of the video and audio options, as MusicSubmenu is: its arrows step through
    /// the values and each step is applied at once; back returns to the options.
    /// </summary>
    public abstract class VideoAudioSubmenu : SubmenuContext
    {
        protected VideoAudioSubmenu(GameObject clip, IEnumerable<string> values)
        {
            InitChilds(clip);
            availableValueList.AddRange(values);
            ReadCurrentValueFromGameOptions();
            SetNewLabel(currentValue);
            var left = new GestureButton(_menuButtonsGO[0], delegate { PreviousValue(); });
            left.SetLabel(Lang.Transl(string.Empty).ToUpper());
            _menuButtons.Add(left);
            var right = new GestureButton(_menuButtonsGO[1], delegate { NextValue(); });
            right.SetLabel(Lang.Transl(string.Empty).ToUpper());
            _menuButtons.Add(right);
            _menuButtons.ForEach(e => e.SetAlwaysShow());
        }

        /// <summary>
        /// Makes the given value current; a value not in the list leaves the current one.
        /// </summary>
        protected void SelectValue(string value)
        {
            var index = availableValueList.IndexOf(value);
            if (index < 0)
                return;
            currentIndex = index;
            currentValue = value;
        }

        public override void UpdateLabel()
        {
            SetNewLabel(currentValue);
        }

        protected override void Back()
        {
            if (Gui.TitleScrn.IsShow())
            {
                Gui.TitleScrn.videoAudioOptionsMenu.Hide();
                Gui.TitleScrn.optionsMenu.Show();
            }
            if (Gui.GamePauseScrn.IsShow())
            {
                Gui.GamePauseScrn.optionsMenu.DeselectButtons(null);
                Gui.GamePauseScrn.HideOptions();
            }
        }
    }
}
