/*
 * Builds the pause screen from its bundle prefab with four child pages, pauses the game when shown
 * and resumes it when hidden. Only the pause menu is given the menu keys: ShowPauseMenu hands the
 * input context to it. The options and controls pages are shown without changing that context, and
 * leaving either page reopens the pause menu. Hiding the screen clears the context.
 */
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.View.Menu;
using Assets.Scripts.View.Windows;

namespace App.View.Screens
{
    /// <summary>
    /// The pause screen of a level: the pause menu, its options and controls pages and the quit
    /// popup. The game stands still while it shows.
    /// </summary>
    public class GamePauseScreen : ScreenComponent
    {
        public GamePauseMenu gamePauseMenu;
        public GamePauseOptionsMenu optionsMenu;
        public GamePauseControlsMenu controlsMenu;
        public GamePauseQuitPopUp quitPopUp;

        public GamePauseScreen() : base(string.Empty)
        {
        }

        public override void PreInit()
        {
            SetBundlPrefab("screen", "GamePauseScreen");
        }

        protected override void InitChilds()
        {
            gamePauseMenu = Add(new GamePauseMenu());
            optionsMenu = Add(new GamePauseOptionsMenu());
            controlsMenu = Add(new GamePauseControlsMenu());
            quitPopUp = Add(new GamePauseQuitPopUp());
        }

        private T Add<T>(T component) where T : VisualComponent
        {
            // Each child runs Init before it is parented under this screen's object.
            component.Init();
            component.SetParent(_clip);
            return component;
        }

        protected override void OnShow()
        {
            GameController.Instance.Pause(true);
            ShowPauseMenu();
        }

        protected override void OnHide()
        {
            GameController.Instance.Pause(false);
            // With no menu context, MenuInputManager again treats Escape as the key that opens the
            // pause screen during a level.
            MenuInputManager.Instance.SetMenuContext(null);
        }

        private void ShowPauseMenu()
        {
            gamePauseMenu.Show();
            MenuInputManager.Instance.SetMenuContext(gamePauseMenu);
            gamePauseMenu.SelectFirstActive();
        }

        public void ShowOptions()
        {
            gamePauseMenu.Hide();
            optionsMenu.Show();
        }

        public void HideOptions()
        {
            optionsMenu.Hide();
            ShowPauseMenu();
        }

        public void ShowControls()
        {
            gamePauseMenu.Hide();
            controlsMenu.Show();
        }

        public void HideControls()
        {
            controlsMenu.Hide();
            ShowPauseMenu();
        }
    }
}
