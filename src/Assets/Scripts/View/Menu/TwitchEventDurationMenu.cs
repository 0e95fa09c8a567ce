/*
 * Options menu for Twitch timing with two rows, vote duration and pause duration, each backed by a
 * value-picker submenu built on the same scene object as its row. Choosing a row hands input to
 * that submenu through MenuInputManager and then selects the submenu's buttons. The submenus read
 * and write the stored options themselves, so this menu holds no values.
 */
using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.Localization;
using System;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    public class TwitchEventDurationMenu : MenuContext
    {
        private SubmenuContext voteDuration;
        private SubmenuContext pauseDuration;

        public override void PreInit()
        {
            SetBundlPrefab("menu", "TwitchEventDurationMenu");
        }

        /// <summary>
        /// Unlike the other menus in these files, showing this one does not set the menu context;
        /// it is only refreshed with UpdateMenu each time.
        /// </summary>
        protected override void OnShow()
        {
            if (!buttonsCreated)
            {
                CreateButtons();
            }
            UpdateMenu(false);
        }

        protected override void CreateButtons()
        {
            // The submenu and its row button share _menuButtonsGO[0]; the pause picker likewise
            // shares object 1.
            voteDuration = new TwitchVoteDurationSubmenu(_menuButtonsGO[0]);
            _submenuList.Add(voteDuration);

            // The handler goes in the second callback slot, as with every submenu row in these
            // files, while plain action buttons use the first.
            var voteDurationButton = new GestureButton(_menuButtonsGO[0], null, OnClickTwitchVoteDuration, null, null, null);
            voteDurationButton.SetLabel(Lang.Transl("vote duration").ToUpper());
            voteDurationButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(voteDurationButton);

            pauseDuration = new TwitchPauseDurationSubmenu(_menuButtonsGO[1]);
            _submenuList.Add(pauseDuration);

            var pauseDurationButton = new GestureButton(_menuButtonsGO[1], null, OnClickTwitchPauseDuration, null, null, null);
            pauseDurationButton.SetLabel(Lang.Transl("pause duration").ToUpper());
            pauseDurationButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(pauseDurationButton);

            buttonsCreated = true;
            UpdateMenu(false);
        }

        private void DeselectButtons()
        {
            _submenuList.ForEach(delegate(SubmenuContext e)
            {
                e.DeselectButtons();
            });
        }

        private void OnClickTwitchVoteDuration()
        {
            // Input is routed to the submenu before its buttons are selected, and the pause
            // handler below keeps the same order.
            MenuInputManager.Instance.SetSubmenuContext(voteDuration);
            voteDuration.SelectButtons();
        }

        private void OnClickTwitchPauseDuration()
        {
            MenuInputManager.Instance.SetSubmenuContext(pauseDuration);
            pauseDuration.SelectButtons();
        }
    }
}
