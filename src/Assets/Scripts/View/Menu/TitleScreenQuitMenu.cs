/*
 * Two-button quit confirmation laid out horizontally. Cancel is the back button and Desktop the
 * forward button, and each plays the matching input sign animation. While shown, this menu owns
 * menu input; on hide it hands input back to the title screen's main menu.
 */
using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.InputButton;
using Assets.Scripts.Core.Localization;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    public class TitleScreenQuitMenu : MenuContext
    {
        public override void PreInit()
        {
            SetBundlPrefab("menu", "TitleScreenQuitMenu");
        }

        protected override void CreateButtons()
        {
            // Cancel sits at object 0 and is added first, Desktop at object 1, so the horizontal
            // order on screen follows the list order.
            var cancelButton = new GestureButton(_menuButtonsGO[0], OnClickCancel, null, null, null, null);
            cancelButton.SetLabel(Lang.Transl("Cancel").ToUpper());
            cancelButton.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            cancelButton.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            cancelButton.SetAnimation(InputButtonSignController.Instance.GetBackButton());
            _backButton = cancelButton;
            _menuButtons.Add(cancelButton);

            var desktopButton = new GestureButton(_menuButtonsGO[1], OnClickDesktop, null, null, null, null);
            desktopButton.SetLabel(Lang.Transl("Desktop").ToUpper());
            desktopButton.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            desktopButton.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            desktopButton.SetAnimation(InputButtonSignController.Instance.GetAdvanceButton());
            _forvardButton = desktopButton;
            _menuButtons.Add(desktopButton);

            buttonsCreated = true;
            SetHorisontalMenu();
            UpdateMenu(false);
        }

        /// <summary>
        /// Takes menu input on every show, after building the buttons on the first one.
        /// </summary>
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
            // However the popup closes, input goes back to titleScreenMenu and not to an earlier
            // active context.
            MenuInputManager.Instance.SetMenuContext(Gui.TitleScrn.titleScreenMenu);
        }

        private void OnClickCancel()
        {
            // Hiding this menu first runs OnHide and restores the title menu's input; the title
            // screen's quitPopUp is hidden after that.
            Hide();
            Gui.TitleScrn.quitPopUp.Hide();
        }

        private void OnClickDesktop()
        {
            // Application.Quit closes a built player; in the Unity editor it has no effect.
            Application.Quit();
        }
    }
}
