/*
 * Builds a two-button confirmation menu on the title screen's quit-menu prefab, laid out
 * horizontally. Cancel is registered as the back button and Save as the advance button, each
 * showing the matching input sign. Each button hides this menu and then hands the choice to the
 * title screen's language pop-up.
 */
using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.InputButton;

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
            _backButton = AddButton(0, "Cancel", OnClickCancel);
            _backButton.SetAnimation(InputButtonSignController.Instance.GetBackButton());
            _forvardButton = AddButton(1, "Save", OnClickSave);
            _forvardButton.SetAnimation(InputButtonSignController.Instance.GetAdvanceButton());
            buttonsCreated = true;
            SetHorisontalMenu();
        }

        protected override void OnShow()
        {
            // Showing the menu makes it the current target of menu input.
            MenuInputManager.Instance.SetMenuContext(this);
        }

        private void OnClickCancel()
        {
            // Hides first, so the pop-up acts with this menu already closed.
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
