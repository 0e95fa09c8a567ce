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
    /// Cancel (back) and Save (advance) of the language confirmation, side by side on the quit
    /// menu's layout.
    /// </summary>
    public class ConfirmLanguageMenu : MenuContext
    {
        public override void PreInit()
        {
            SetBundlPrefab("menu", "TitleScreenQuitMenu");
        }

        protected override void CreateButtons()
        {
            var cancel = new GestureButton(_menuButtonsGO[0], OnClickCancel);
            cancel.SetLabel(Lang.Transl("Cancel").ToUpper());
            cancel.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            cancel.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            cancel.SetAnimation(InputButtonSignController.Instance.GetBackButton());
            _backButton = cancel;
            _menuButtons.Add(cancel);

            var save = new GestureButton(_menuButtonsGO[1], OnClickSave);
            save.SetLabel(Lang.Transl("Save").ToUpper());
            save.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            save.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            save.SetAnimation(InputButtonSignController.Instance.GetAdvanceButton());
            _forvardButton = save;
            _menuButtons.Add(save);

            buttonsCreated = true;
            SetHorisontalMenu();
        }

        protected override void OnShow()
        {
            MenuInputManager.Instance.SetMenuContext(this);
        }

        private void OnClickCancel()
        {
            Hide();
            TitleScrn.changeLanguagePopUp.OnClickCancel();
        }

        private void OnClickSave()
        {
            Hide();
            TitleScrn.changeLanguagePopUp.Save();
        }
    }
}
