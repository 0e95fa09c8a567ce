using System;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.View.Menu;
using Assets.Scripts.View.Windows;

namespace App.View.Screens
{
    /// <summary>
    /// The title screen: the animated backdrop, the title menu and the popups opened from it.
    /// Showing it gives the menu keys to the title menu.
    /// </summary>
    public class TitleScreen : ScreenComponent
    {
        public TitleScreenMenu titleScreenMenu;
        public TitleScreenQuitPopUp quitPopUp;

        public TitleScreen() : base(string.Empty)
        {
        }

        public override void PreInit()
        {
            SetBundlPrefab("screen", "TitleScreen");
        }

        protected override void InitChilds()
        {
            titleScreenMenu = new TitleScreenMenu();
            titleScreenMenu.Init();
            titleScreenMenu.SetParent(_clip);
            quitPopUp = new TitleScreenQuitPopUp();
            quitPopUp.Init();
            quitPopUp.SetParent(_clip);
        }

        protected override void OnShow()
        {
            titleScreenMenu.Show();
            MenuInputManager.Instance.SetMenuContext(titleScreenMenu);
            titleScreenMenu.SelectFirstActive();
        }

        public void ShowOptions()
        {
            throw new NotImplementedException("issue 3");
        }

        public void ShowContinueMenu()
        {
            throw new NotImplementedException("issue 4");
        }

        public void ShowAchievements()
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
