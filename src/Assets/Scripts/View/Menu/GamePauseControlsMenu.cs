/*
 * Builds the pause screen's controls menu, which has only a back button. OnShow creates that
 * button on the first show only, then refreshes the menu, makes this menu the active context for
 * MenuInputManager and selects the first active button. Pressing back calls
 * Gui.GamePauseScrn.HideControls.
 */
namespace Assets.Scripts.View.Menu {
    using System;
    using Assets.Scripts.Controllers.Game;
    using Assets.Scripts.Core;
    using Assets.Scripts.Core.Localization;
	using App.Core.ButtonsManager;
	using App.View;
	using App.View.Interface;

    public class GamePauseControlsMenu : MenuContext {
        
        public GamePauseControlsMenu() : 
                base() {
        }
        
        public override void PreInit() {
            this.SetBundlPrefab("menu", "ControlsMenu");
        }
        
        protected override void OnShow() {
            // The flag is set before CreateButtons runs, so a later show skips creation and never
            // adds a second back button to _menuButtons.
            if (!this.buttonsCreated) {
                this.buttonsCreated = true;
                this.CreateButtons();
            }
            this.UpdateMenu(false);
            // The menu is registered as the input context before SelectFirstActive picks a button
            // for it.
            MenuInputManager.Instance.SetMenuContext(this);
            this.SelectFirstActive(null);
        }
        
        private void CreateButtons() {
            // The prefab must supply at least one button object, since slot 0 is read with no
            // check.
            GestureButton backButton = new GestureButton(_menuButtonsGO[0], delegate {
                this.OnClickBack();
            }, null, null, null, null);
            backButton.SetLabel(Lang.Transl("Back").ToUpper());
            backButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            this._menuButtons.Add(backButton);
            // The same button goes into both the button list and the _backButton field.
            this._backButton = backButton;
        }
        
        private void OnClickBack() {
            Gui.GamePauseScrn.HideControls();
        }
    }
}
