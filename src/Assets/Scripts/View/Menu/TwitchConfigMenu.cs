/*
 * Cancel/Save confirmation for the Twitch settings popup, built from the same two-button prefab as
 * the quit menu. Save writes through the static TwitchConfigInputField.Save and then hides the
 * popup, while Cancel hides it without saving. Input is taken on show and handed to the options
 * menu on hide.
 */
using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.InputButton;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.View.Windows;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    public class TwitchConfigMenu : MenuContext
    {
        public override void PreInit()
        {
            // The prefab name is the quit menu's; only labels and handlers differ, so that layout
            // must keep its two buttons at objects 0 and 1.
            SetBundlPrefab("menu", "TitleScreenQuitMenu");
        }

        protected override void CreateButtons()
        {
            var cancelButton = new GestureButton(_menuButtonsGO[0], OnClickCancel, null, null, null, null);
            cancelButton.SetLabel(Lang.Transl("Cancel").ToUpper());
            cancelButton.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            cancelButton.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            cancelButton.SetAnimation(InputButtonSignController.Instance.GetBackButton());
            _backButton = cancelButton;
            _menuButtons.Add(cancelButton);

            var saveButton = new GestureButton(_menuButtonsGO[1], OnClickSave, null, null, null, null);
            saveButton.SetLabel(Lang.Transl("Save").ToUpper());
            saveButton.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            saveButton.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            saveButton.SetAnimation(InputButtonSignController.Instance.GetAdvanceButton());
            _forvardButton = saveButton;
            _menuButtons.Add(saveButton);

            buttonsCreated = true;
            // Horizontal layout, as in the quit menu, so the two buttons sit side by side.
            SetHorisontalMenu();
            UpdateMenu(false);
        }

        protected override void OnShow()
        {
            if (!buttonsCreated)
            {
                CreateButtons();
            }
            MenuInputManager.Instance.SetMenuContext(this);
        }

        protected override void OnHide()
        {
            // Input goes to optionsMenu however this popup closes.
            MenuInputManager.Instance.SetMenuContext(Gui.TitleScrn.optionsMenu);
        }

        private void OnClickCancel()
        {
            // Hide runs OnHide first, so input is handed to optionsMenu before twitchConfigPopup
            // is hidden.
            Hide();
            Gui.TitleScrn.twitchConfigPopup.Hide();
        }

        private void OnClickSave()
        {
            // The field values are written before the popup is hidden.
            TwitchConfigInputField.Save();
            Gui.TitleScrn.twitchConfigPopup.Hide();
        }
    }
}
