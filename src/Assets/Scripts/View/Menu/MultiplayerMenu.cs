/*
 * Mode-choice menu with a local coop button, a network coop button that is turned off and has an
 * empty handler, and a back button. Local coop sets the game type, opens the board screen with its
 * main content, clears the menu input context and hides this menu. Back asks the title screen to
 * hide this menu.
 */
namespace Assets.Scripts.View.Menu
{
    using App.View;
    using App.View.Interface;
    using App.View.Screens;
    using Assets.Scripts.Controllers.Game;
    using Assets.Scripts.Controllers.Engine;
    using Assets.Scripts.Controllers.Audio;
    using Assets.Scripts.Core.FrameManager;
    using Assets.Scripts.Core.Localization;
    using Assets.Scripts.Core.GameObjectManager;
    using App.Core.ButtonsManager;
    using Assets.Scripts.Core;
    using System;
    using UnityEngine;

    public class MultiplayerMenu : MenuContext
    {
        public MultiplayerMenu() : base()
        {
        }

        public override void PreInit()
        {
            base.SetBundlPrefab("menu", "MultiplayerMenu");
        }

        protected override void CreateButtons()
        {
            GestureButton localCoopButton = new GestureButton(this._menuButtonsGO[0], OnClickLocalCoop);
            localCoopButton.SetLabel(Lang.Transl("Local Coop").ToUpper());
            localCoopButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(localCoopButton);

            GestureButton networkCoopButton = new GestureButton(this._menuButtonsGO[1], OnClickNetworkCoop);
            networkCoopButton.SetLabel(Lang.Transl("Network Coop").ToUpper());
            // Turned off and given the not-available colours. Its click handler,
            // OnClickNetworkCoop, does nothing.
            networkCoopButton.SetActivate(false);
            networkCoopButton.SetLabelColors(GuiTextNA, GuiTextNABG);
            this._menuButtons.Add(networkCoopButton);

            GestureButton backButton = new GestureButton(_menuButtonsGO[2], OnClickBack);
            backButton.SetLabel(Lang.Transl("Back").ToUpper());
            backButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(backButton);
            this._backButton = backButton;
            this.buttonsCreated = true;
            // Refreshes which button objects are shown as soon as the buttons exist.
            this.UpdateMenu(false);
        }

        private void OnClickLocalCoop()
        {
            // The game type and board content are set before the board screen is shown.
            GameController.Instance.GameType = GameController.GameTypeE.LocalCoop;

            BoardSceeen.currentContent = BoardSceeen.BoardScreenContentE.MainContent;
            Gui.ShowScreen(ScreenType.BoardSceeen, null, true, false, false); // screen with boards
            // Clears the menu context before hiding, so navigation input no longer reaches this
            // menu.
            MenuInputManager.Instance.SetMenuContext(null);
            Hide();
        }

        private void OnClickNetworkCoop()
        {
        }

        protected override void OnShow()
        {
            // The base InitChilds already builds the buttons, so this guard keeps a second set
            // from being added.
            if (!this.buttonsCreated)
            {
                this.CreateButtons();
            }
            this.SelectFirstActive();
        }
        private void OnClickBack()
        {
            TitleScrn.HideMultiplayerMenu();
        }
    }
}
