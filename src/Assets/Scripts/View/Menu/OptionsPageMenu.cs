/*
 * Serves any simple page reached from the title screen's options. The constructor's prefab name
 * picks the layout that PreInit loads from the menu bundle, and its title key is translated into
 * the prefab's Title child when the buttons are created. The only button, Back, hides the page,
 * shows TitleScrn.optionsMenu and gives that menu input again; a subclass may override
 * OnClickBack.
 */
using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// A page opened from the options, such as the credits or the cutscenes: its title and a Back
    /// that returns to the options.
    /// </summary>
    public class OptionsPageMenu : MenuContext
    {
        private readonly string _prefab;
        private readonly string _title;

        /// <summary>
        /// Both values are needed before PreInit runs, since it reads _prefab to load the bundle.
        /// </summary>
        public OptionsPageMenu(string prefab, string title)
        {
            _prefab = prefab;
            _title = title;
        }

        public override void PreInit()
        {
            SetBundlPrefab("menu", _prefab);
        }

        protected override void CreateButtons()
        {
            new TKText(GOManager.GetChildByName(_clip, "Title")).SetText(Lang.Transl(_title).ToUpper());
            // Back takes the first button object of the prefab and is also kept as the menu's back
            // button.
            var back = new GestureButton(_menuButtonsGO[0], OnClickBack);
            back.SetLabel(Lang.Transl("Back").ToUpper());
            back.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(back);
            _backButton = back;
            buttonsCreated = true;
        }

        protected override void OnShow()
        {
            MenuInputManager.Instance.SetMenuContext(this);
            SelectFirstActive();
        }

        protected virtual void OnClickBack()
        {
            Hide();
            TitleScrn.optionsMenu.Show();
            MenuInputManager.Instance.SetMenuContext(TitleScrn.optionsMenu);
        }
    }
}
