/*
 * Popup on the pause screen asking whether to quit. It uses the "PopUpWindow" prefab with a
 * GamePauseQuitMenu in its MenuContainer and a translated, upper-cased title and message. Cancel
 * closes the menu and the popup and hands input back to the pause screen's menu. QuitMainMenu
 * closes the popup, pause screen and game screen, then asks GameController to leave the level for
 * the title menu in the "MainMenu" scene. QuitDesktop exits the application.
 */
#region

using App.View;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.InputButton;
using Assets.Scripts.Core.AlignManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.View.Menu;
using UnityEngine;

#endregion

namespace Assets.Scripts.View.Windows
{
    public class GamePauseQuitPopUp : App.View.Screens.ScreenComponent
    {
        private TKText titleText;
        private TKText titleShadowText;
        private TKText messageText;
        private GamePauseQuitMenu menu;
        
        public GamePauseQuitPopUp() : base(string.Empty, 50)
        {
        }

        public override void PreInit()
        {
            SetBundlPrefab("windows", "PopUpWindow");
        }

        protected override void InitChilds()
        {
            var messageContainer = GOManager.GetChildByName(_clip, "MessageContainer");
            
            var messageTitleTextContainer = GOManager.GetChildByName(messageContainer, "MessageTitleText");
            titleText = new TKText(GOManager.GetChildByName(messageTitleTextContainer, "Label"));
            titleShadowText = new TKText(GOManager.GetChildByName(messageTitleTextContainer, "LabelShadow"));

            var messageTextContainer = GOManager.GetChildByName(messageContainer, "MessageText");
            messageText = new TKText(GOManager.GetChildByName(messageTextContainer, "Label"));

            var menuContainer = GOManager.GetChildByName(_clip, "MenuContainer");
            menu = new GamePauseQuitMenu();
            menu.Init();
            // Unlike the language, new-game and title-screen popups, this one leaves the menu
            // container at its prefab position.
            menu.SetParent(menuContainer);
            SetTitleText();
            SetMessageText();
        }

        protected override void DestructChilds()
        {
        }

        public override void OnCompleteShow()
        {
        }

        protected override void OnShow()
        {
            menu.Show();
            menu.SelectFirstActive();
        }

        protected override void OnHide()
        {
        }

        public void Cancel()
        {
            menu.Hide();
            Hide();
            // Input is handed back to the pause screen's menu once the popup and its menu are
            // hidden.
            MenuInputManager.Instance.SetMenuContext(GamePauseScrn.gamePauseMenu);
        }

        public void QuitMainMenu()
        {
            Hide();
            GamePauseScrn.Hide();
            GameScrn.Hide();
            GameController.Instance.QuitLevel(AppLoaderMainMenu.AppLoaderAction.OpenTitleMenu, "MainMenu");
        }

        public void QuitDesktop()
        {
            Application.Quit();
        }

        private void SetTitleText()
        {
            var text = Lang.Transl("Quit game").ToUpper();
            titleText.SetText(text);
            titleShadowText.SetText(text);
        }
        
        private void SetMessageText()
        {
            // The message key is looked up as written, and only the translated result is
            // upper-cased.
            string message = Lang.Transl("DO YOU REALLY WANT TO QUIT GAME? CURRENT PROGRESS WILL BE LOST");
            messageText.SetText(message.ToUpper());
        }
    }
}
