/*
 * Quit confirmation shown from the title screen. It uses the "PopUpWindowRed" prefab with a
 * TitleScreenQuitMenu placed in MenuContainer and moved down 10 units. The title and message are
 * translated and upper-cased, and showing the popup shows the menu with its first entry selected.
 * HideAndReturnToTitleScreen closes the popup and gives input back to the title screen menu.
 */
#region

using App.View;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.AlignManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.View.Menu;
using UnityEngine;

#endregion

namespace Assets.Scripts.View.Windows
{
    public class TitleScreenQuitPopUp : App.View.Screens.ScreenComponent
    {
        private TKText titleText;
        private TKText titleShadowText;
        private TKText messageText;
        private TitleScreenQuitMenu menu;
        
        public TitleScreenQuitPopUp() : base(string.Empty, 50)
        {
        }

        public override void PreInit()
        {
            // Uses "PopUpWindowRed" rather than "PopUpWindow", so that prefab must contain the
            // same child names InitChilds looks up.
            SetBundlPrefab("windows", "PopUpWindowRed");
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
            menu = new TitleScreenQuitMenu();
            menu.Init();
            menu.SetParent(menuContainer);
            var pos = menuContainer.transform.position;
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

        private void SetTitleText()
        {
            var text = Lang.Transl("Quit game").ToUpper();
            titleText.SetText(text);
            titleShadowText.SetText(text);
        }
        
        private void SetMessageText()
        {
            // This key is mixed case, while the pause-screen popup uses an upper-case key for the
            // same sentence; each is looked up as written before upper-casing.
            string message = Lang.Transl("Do You Really Want To Quit Game? Current Progress Will Be Lost");
            messageText.SetText(message.ToUpper());
        }
        
        public void HideAndReturnToTitleScreen()
        {
            // Does not show the title screen menu again; it only restores its input context.
            Hide();
            MenuInputManager.Instance.SetMenuContext(TitleScrn.titleScreenMenu);
        }
    }
}
