/*
 * Confirmation popup shown after a language is picked, built on the shared "PopUpWindow" prefab
 * from the windows bundle; PreInit selects that prefab before the base Init loads it. InitChilds
 * finds the title, title shadow and message labels by child name, puts a ConfirmLanguageMenu
 * inside MenuContainer and fills in translated, upper-cased text. Showing the popup shows that
 * menu with its first entry selected. Cancelling returns to the languages menu on the title
 * screen, while saving applies the choice there and reloads the "MainMenu" scene.
 */
#region

using App.View;
using Assets.Scripts.Core.AlignManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.View.Menu;
using UnityEngine;

#endregion

namespace Assets.Scripts.View.Windows
{
    public class ChangeLanguagePopUp : App.View.Screens.ScreenComponent
    {
        private TKText titleText;
        private TKText titleShadowText;
        private TKText messageText;
        private ConfirmLanguageMenu menu;
        
        public ChangeLanguagePopUp() : base(string.Empty, 80)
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
            menu = new ConfirmLanguageMenu();
            menu.Init();
            menu.SetParent(menuContainer);
            var pos = menuContainer.transform.position;
            // Moves the menu container 10 units below the position the prefab gives it.
            GOManager.SetY(menuContainer, pos.y - 10, true);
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

        public void OnClickCancel()
        {
            HideAndReturnToLanguageMenuScreen();
            // The pending save action is reset only after the languages menu has been shown again
            // and given input.
            TitleScrn.languagesMenu.ResetSaveAction();
        }

        public void Save()
        {
            Hide();
            TitleScrn.languagesMenu.SaveAction();
            // The scene load comes last, after the popup is hidden and SaveAction has run.
            Application.LoadLevel("MainMenu");
        }

        private void SetTitleText()
        {
            var text = Lang.Transl("language").ToUpper();
            titleText.SetText(text);
            // The same text goes to the label and its shadow so both read the same; for the jp and
            // smch languages TKText has already hidden the shadow.
            titleShadowText.SetText(text);
        }
        
        private void SetMessageText()
        {
            var message = Lang.Transl("confirm selected language").ToUpper();
            messageText.SetText(message);
        }
        
        public void HideAndReturnToLanguageMenuScreen()
        {
            Hide();
            TitleScrn.languagesMenu.Show();
            MenuInputManager.Instance.SetMenuContext(TitleScrn.languagesMenu);
        }
    }
}
