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

    /// <summary>
    /// Confirm popup shown before a new game overwrites the save; Cancel and Continue pass the
    /// answer on to the overwrite popup.
    /// </summary>
    public class StartNewGameMenu : MenuContext {
        
        private Action button0Action;
        
        private Action button1Action;
        
        public StartNewGameMenu() : 
                base() {
        }
        
        public override void PreInit() {
            this.SetBundlPrefab("menu", "StartNewGameMenu");
        }
        
        protected override void CreateButtons() {
            GestureButton button1 = new GestureButton(this._menuButtonsGO[0], delegate {
                this.OnClickButton0();
            }, null, null, null, null);
            button1.SetLabel(Lang.Transl("Cancel").ToUpper());
            button1.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            button1.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            // The buttons show the back and advance input glyphs, matching the inputs that trigger
            // them as back and forward buttons.
            button1.SetAnimation(InputButtonSignController.Instance.GetBackButton());
            _backButton = button1;
            this._menuButtons.Add(button1);
            GestureButton button2 = new GestureButton(this._menuButtonsGO[1], delegate {
                this.OnClickButton1();
            }, null, null, null, null);
            button2.SetLabel(Lang.Transl("Continue").ToUpper());
            button2.SetLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            button2.SetActiveLabelColors(Color.white, Gui.GuiPupUpUltramarineShadow);
            button2.SetAnimation(InputButtonSignController.Instance.GetAdvanceButton());
            this._menuButtons.Add(button2);
            _forvardButton = button2;
            this.buttonsCreated = true;
            // Horizontal layout, so left and right input moves between the two buttons.
            this.SetHorisontalMenu();
            this.UpdateMenu(false);
        }
        
        protected override void OnShow() {
            if (!this.buttonsCreated) {
                this.CreateButtons();
            }
            MenuInputManager.Instance.SetMenuContext(this);
        }
        
        protected override void OnHide() {
            // Clears the input context on hide, so no input reaches this popup once it is gone.
            MenuInputManager.Instance.SetMenuContext(null);
        }
        
        private void OnClickButton0() {
            // Hides first, so the popup is gone before the overwrite popup's handler runs.
            this.Hide();
            Gui.TitleScrn.rewriteSaveGamePopUp.OnClickCancel();
        }
        
        private void OnClickButton1() {
            this.Hide();
            Gui.TitleScrn.rewriteSaveGamePopUp.OnClickRewriteSaveGameDataAndStartNewGame();
        }
    }
}
