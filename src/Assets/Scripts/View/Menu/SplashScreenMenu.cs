/*
 * Builds the splash screen's menu, which holds one skip button. The button is created on the first
 * show and hidden at once, but it is kept in _menuButtons and set as _forvardButton. Activating it
 * calls Gui.SplashScrn.SkipSplashScreen. Each show refreshes the menu, registers it with
 * MenuInputManager and selects the first active button.
 */
namespace Assets.Scripts.View.Menu {
    using System;
    using Assets.Scripts.Controllers.Game;
    using Assets.Scripts.Core;
    using Assets.Scripts.Core.Localization;
	using App.Core.ButtonsManager;
	using App.View;
	using App.View.Interface;

    public class SplashScreenMenu : MenuContext {
        
        public SplashScreenMenu() : 
                base() {
        }
        
        public override void PreInit() {
            this.SetBundlPrefab("menu", "SplashScreenMenu");
        }
        
        protected override void OnShow() {
            // The flag is set before creation, so repeated shows never add the skip button twice.
            if (!this.buttonsCreated) {
                this.buttonsCreated = true;
                this.CreateButtons();
            }
            this.UpdateMenu(false);
            MenuInputManager.Instance.SetMenuContext(this);
            this.SelectFirstActive(null);
        }
        
        private void CreateButtons() {
            GestureButton skipButton = new GestureButton(_menuButtonsGO[0], delegate {
                this.OnClickSkip();
            }, null, null, null, null);
            skipButton.SetLabel(Lang.Transl(string.Empty).ToUpper());
            skipButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            this._menuButtons.Add(skipButton);
            // The button is hidden only after it has been added to the list, and it stays assigned
            // to _forvardButton below.
            skipButton.SetVisible(false);
            _forvardButton = skipButton;
        }
        
        private void OnClickSkip() {
            Gui.SplashScrn.SkipSplashScreen();
        }
    }
}
