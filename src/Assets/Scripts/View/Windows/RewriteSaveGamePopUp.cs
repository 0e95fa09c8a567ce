/*
 * Popup confirming a new game that replaces existing save data. It uses the "PopUpWindow" prefab
 * with a StartNewGameMenu placed in MenuContainer and shifted down 10 units. Showing it shows the
 * menu with the first entry selected. Cancelling hides it and gives input back to the title screen
 * menu. Confirming hides it, records a restart analytics event and then has GameStartController
 * create the save and start the new game.
 */
#region

using App.View;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.AlignManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.View.Menu;
using UnityEngine;

#endregion

namespace Assets.Scripts.View.Windows
{
    public class RewriteSaveGamePopUp : App.View.Screens.ScreenComponent
    {
        private TKText titleText;
        private TKText titleShadowText;
        private TKText messageText;
        private StartNewGameMenu menu;
        
        public RewriteSaveGamePopUp() : base(string.Empty, 80)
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
            menu = new StartNewGameMenu();
            menu.Init();
            menu.SetParent(menuContainer);
            var pos = menuContainer.transform.position;
            // The menu container gets the same 10-unit downward shift as in the language popup.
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
            HideAndReturnToTitleScreen();
        }

        public void OnClickRewriteSaveGameDataAndStartNewGame()
        {
            Hide();
            GameAnalyticsController.RestartGameEvent();
            GameStartController.Instance.CreateSaveGameAndStartNewGame();
        }

        private void SetTitleText()
        {
            var text = Lang.Transl("Start new game").ToUpper();
            titleText.SetText(text);
            titleShadowText.SetText(text);
        }
        
        private void SetMessageText()
        {
            // Translated first and then upper-cased, so the lookup key stays as written.
            var message = Lang.Transl("YOU WILL LOSE YOUR CURRENT PROGRESS, ARE YOU SURE?").ToUpper();
            messageText.SetText(message);
        }
        
        public void HideAndReturnToTitleScreen()
        {
            Hide();
            // Only the input context changes; the title screen menu is not shown again here,
            // unlike the language popup, which calls Show on its menu.
            MenuInputManager.Instance.SetMenuContext(TitleScrn.titleScreenMenu);
        }
    }
}
