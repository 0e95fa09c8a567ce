/*
 * Builds the pause menu's four buttons on the prefab's button slots 0 to 3, each calling into
 * GamePauseScrn. Resume at slot 0 also serves as the back button. Every label is translated and
 * upper-cased before it is shown.
 */
using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Core.Localization;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// The pause menu: resume (also the back button), options, controls and quit.
    /// </summary>
    public class GamePauseMenu : MenuContext
    {
        public override void PreInit()
        {
            SetBundlPrefab("menu", "GamePauseMenu");
        }

        protected override void CreateButtons()
        {
            _backButton = AddButton(0, "Resume", delegate { GamePauseScrn.Hide(); });
            AddButton(1, "Options", delegate { GamePauseScrn.ShowOptions(); });
            AddButton(2, "Controls", delegate { GamePauseScrn.ShowControls(); });
            AddButton(3, "Quit", delegate { GamePauseScrn.quitPopUp.Show(); });
            // Set only after all four buttons exist.
            buttonsCreated = true;
        }

        /// <summary>
        /// Wraps the GameObject in the given slot in a GestureButton, gives it a translated
        /// upper-case label and the green and blue text colours, and adds it to _menuButtons.
        /// </summary>
        private GestureButton AddButton(int index, string label, System.Action onClick)
        {
            var button = new GestureButton(_menuButtonsGO[index], onClick);
            button.SetLabel(Lang.Transl(label).ToUpper());
            button.SetLabelColors(GuiTextGreen, GuiTextBlue);
            _menuButtons.Add(button);
            return button;
        }
    }
}
