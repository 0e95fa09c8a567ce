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
    /// <summary>
    /// Streaming settings popup. It reuses the quit menu prefab, so its slots 0 and 1 map to Cancel
    /// and Save.
    /// </summary>
    public class TwitchConfigMenu : MenuContext
    {
        public override void PreInit()
        {
            SetBundlPrefab("menu", "TitleScreenQuitMenu");
        }

        protected override void CreateButtons()
        {
            var button = new GestureButton(_menuButtonsGO[0], OnClickButton0, null, null, null, null);
            button.SetLabel(Lang.Transl("Cancel").ToUpper());
            button.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            button.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            button.SetAnimation(InputButtonSignController.Instance.GetBackButton());
            _backButton = button;
            _menuButtons.Add(button);

            var button2 = new GestureButton(_menuButtonsGO[1], OnClickButton1, null, null, null, null);
            button2.SetLabel(Lang.Transl("Save").ToUpper());
            button2.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            button2.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            button2.SetAnimation(InputButtonSignController.Instance.GetAdvanceButton());
            _forvardButton = button2;
            _menuButtons.Add(button2);

            buttonsCreated = true;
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

        /// <summary>
        /// Input returns to the options menu, which is where this popup is opened from.
        /// </summary>
        protected override void OnHide()
        {
            MenuInputManager.Instance.SetMenuContext(Gui.TitleScrn.optionsMenu);
        }

        private void OnClickButton0()
        {
            Hide();
            Gui.TitleScrn.twitchConfigPopup.Hide();
        }

        /// <summary>
        /// Save stores the entered fields and closes the popup; this context is not hidden here the
        /// way Cancel hides it.
        /// </summary>
        private void OnClickButton1()
        {
            TwitchConfigInputField.Save();
            Gui.TitleScrn.twitchConfigPopup.Hide();
        }
    }
}
