/*
 * A two-button confirmation for starting a new game over saved data, laid out horizontally.
 * Cancel, in slot 0, carries the back sign animation, and Continue, in slot 1, carries the advance
 * sign animation. Each choice hides this menu and then calls the matching handler on
 * Gui.TitleScrn.rewriteSaveGamePopUp. OnShow registers the menu for input, and OnHide clears the
 * input context to null.
 */
namespace Assets.Scripts.View.Menu {
    using System;
    using Assets.Scripts.Controllers.Game;
    using Assets.Scripts.Controllers.InputButton;
    using Assets.Scripts.Core;
    using Assets.Scripts.Core.Localization;
	using App.Core.ButtonsManager;
	using App.View;
	using App.View.Interface;
    using UnityEngine;

    public class StartNewGameMenu : MenuContext {
        
        private Action button0Action;
        
        private Action button1Action;
        
        public StartNewGameMenu() : 
                base() {
        }
        
        public override void PreInit() {
            this.SetBundlPrefab("menu", "StartNewGameMenu");
        }
        
        /// <summary>
        /// Unlike the other menus here, this one switches to horizontal layout and refreshes the
        /// menu inside CreateButtons, after both buttons exist.
        /// </summary>
        protected override void CreateButtons() {
            GestureButton cancelButton = new GestureButton(this._menuButtonsGO[0], delegate {
                this.OnClickCancel();
            }, null, null, null, null);
            cancelButton.SetLabel(Lang.Transl("Cancel").ToUpper());
            // The normal and active label colours are the same, so selection doesn't change the
            // label colour.
            cancelButton.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            cancelButton.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            cancelButton.SetAnimation(InputButtonSignController.Instance.GetBackButton());
            _backButton = cancelButton;
            this._menuButtons.Add(cancelButton);
            GestureButton continueButton = new GestureButton(this._menuButtonsGO[1], delegate {
                this.OnClickContinue();
            }, null, null, null, null);
            continueButton.SetLabel(Lang.Transl("Continue").ToUpper());
            continueButton.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            continueButton.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            continueButton.SetAnimation(InputButtonSignController.Instance.GetAdvanceButton());
            this._menuButtons.Add(continueButton);
            _forvardButton = continueButton;
            this.buttonsCreated = true;
            this.SetHorisontalMenu();
            this.UpdateMenu(false);
        }
        
        protected override void OnShow() {
            // buttonsCreated is set in CreateButtons, so the buttons are built once.
            if (!this.buttonsCreated) {
                this.CreateButtons();
            }
            MenuInputManager.Instance.SetMenuContext(this);
        }
        
        protected override void OnHide() {
            // Clearing the context means no menu receives input after this one hides, until
            // another menu registers itself.
            MenuInputManager.Instance.SetMenuContext(null);
        }
        
        private void OnClickCancel() {
            // The menu hides itself before handing the choice to the rewrite popup.
            this.Hide();
            Gui.TitleScrn.rewriteSaveGamePopUp.OnClickCancel();
        }
        
        private void OnClickContinue() {
            this.Hide();
            Gui.TitleScrn.rewriteSaveGamePopUp.OnClickRewriteSaveGameDataAndStartNewGame();
        }
    }
}
