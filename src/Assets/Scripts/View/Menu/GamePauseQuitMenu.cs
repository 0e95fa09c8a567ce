using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.InputButton;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// Cancel (back), to the main menu and to the desktop, side by side in the pause's quit popup.
    /// </summary>
    public class GamePauseQuitMenu : MenuContext
    {
        public override void PreInit()
        {
            SetBundlPrefab("menu", "GamePauseQuitMenu");
        }

        protected override void CreateButtons()
        {
            _backButton = AddButton(0, "Cancel", delegate { GamePauseScrn.quitPopUp.Cancel(); });
            _backButton.SetAnimation(InputButtonSignController.Instance.GetBackButton());
            AddButton(1, "Main menu", delegate { GamePauseScrn.quitPopUp.QuitMainMenu(); });
            AddButton(2, "Desktop", delegate { GamePauseScrn.quitPopUp.QuitDesktop(); });
            buttonsCreated = true;
            SetHorisontalMenu();
        }

        protected override void OnShow()
        {
            MenuInputManager.Instance.SetMenuContext(this);
        }
    }
}
