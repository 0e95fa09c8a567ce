/*
 * Loads its layout from the menu bundle and turns the first four button objects into three option
 * rows and Back, which closes the options through GamePauseScrn.HideOptions. Each row's submenu is
 * kept in _submenuList, and the row's delegate makes that submenu MenuInputManager's submenu
 * context before selecting its buttons. Every show first has all submenus reread their values from
 * the game options, then takes input for this menu and selects its first active button.
 */
using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.Localization;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// The options of the pause screen: music, sound and language rows, each handing the keys to
    /// its value row when selected, then Back.
    /// </summary>
    public class GamePauseOptionsMenu : MenuContext
    {
        public override void PreInit()
        {
            SetBundlPrefab("menu", "GamePauseOptionsMenu");
        }

        protected override void CreateButtons()
        {
            // Button objects are taken by position: 0 to 2 are these rows in this order and 3 is
            // Back, so the prefab's buttons must be ordered to match.
            AddRow(0, "Music", new MusicSubmenu(_menuButtonsGO[0]));
            AddRow(1, "Audio Options", new SoundSubmenu(_menuButtonsGO[1]));
            AddRow(2, "Language", new LanguageSubmenu(_menuButtonsGO[2]));
            var back = new GestureButton(_menuButtonsGO[3], delegate { GamePauseScrn.HideOptions(); });
            back.SetLabel(Lang.Transl("Back").ToUpper());
            back.SetLabelColors(GuiTextGreen, GuiTextBlue);
            _menuButtons.Add(back);
            _backButton = back;
            buttonsCreated = true;
        }

        private void AddRow(int index, string label, SubmenuContext submenu)
        {
            _submenuList.Add(submenu);
            var row = new GestureButton(_menuButtonsGO[index], null, delegate
            {
                MenuInputManager.Instance.SetSubmenuContext(submenu);
                submenu.SelectButtons();
            });
            row.SetLabel(Lang.Transl(label).ToUpper());
            row.SetLabelColors(GuiTextGreen, GuiTextBlue);
            _menuButtons.Add(row);
        }

        protected override void OnShow()
        {
            _submenuList.ForEach(e => e.ReadCurrentValueFromGameOptions());
            MenuInputManager.Instance.SetMenuContext(this);
            SelectFirstActive();
        }
    }
}
