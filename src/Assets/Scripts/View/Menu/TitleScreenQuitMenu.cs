using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.InputButton;
using Assets.Scripts.Core.Localization;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// Quit confirmation popup with Cancel (back) and Desktop (advance) laid out horizontally.
    /// </summary>
    public class TitleScreenQuitMenu : MenuContext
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
            // The button sign animations follow the current input device's back and advance
            // glyphs.
            button.SetAnimation(InputButtonSignController.Instance.GetBackButton());
            _backButton = button;
            _menuButtons.Add(button);

            var button2 = new GestureButton(_menuButtonsGO[1], OnClickButton1, null, null, null, null);
            button2.SetLabel(Lang.Transl("Desktop").ToUpper());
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
        /// Hiding hands input back to the title menu, so the popup must only be opened from there.
        /// </summary>
        protected override void OnHide()
        {
            MenuInputManager.Instance.SetMenuContext(Gui.TitleScrn.titleScreenMenu);
        }

        private void OnClickButton0()
        {
            // Hides this context and then its popup container; both are needed to dismiss it.
            Hide();
            Gui.TitleScrn.quitPopUp.Hide();
        }

        private void OnClickButton1()
        {
            // Application.Quit does nothing in the editor and exits in a player build.
            Application.Quit();
        }
    }
}
