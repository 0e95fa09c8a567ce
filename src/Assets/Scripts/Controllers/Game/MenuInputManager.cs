/*
 * A MonoBehaviour singleton, registered in Awake, that reads key presses every frame and
 * dispatches them. Keys pressed in the same frame become PlayerMenuAction values with a null
 * player, processed in the fixed order Up, Down, Left, Right, Advance, Back. Screens register the
 * current menu with SetMenuContext and a value row with SetSubmenuContext. The submenu sees Left,
 * Right and Back first, and any other action falls through to the menu.
 */
using System.Collections.Generic;
using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Char;
using Assets.Scripts.View.Menu;
using UnityEngine;

namespace Assets.Scripts.Controllers.Game
{
    /// <summary>
    /// Turns the menu keys into actions on the menu that has the input. Up and Down, or Left and
    /// Right in a horizontal menu, move the selection; Enter clicks the menu's forward button, or
    /// the selected one when it has none; Escape clicks its back button. While a value row has the
    /// input, Left and Right step its value and Escape leaves it. Escape in a running level, where
    /// no menu has the input, pauses it. The keyboard is the player null.
    /// </summary>
    public class MenuInputManager : MonoBehaviour
    {
        public enum MenuActionE
        {
            Up,
            Down,
            Left,
            Right,
            Advance,
            Back
        }

        /// <summary>
        /// Set in Awake by the last instance to wake; it stays null before that.
        /// </summary>
        public static MenuInputManager Instance;

        public bool mouseControl;

        private MenuContext _menuContext;
        private SubmenuContext _submenuContext;

        private void Awake()
        {
            Instance = this;
        }

        public void SetMenuContext(MenuContext context)
        {
            _menuContext = context;
        }

        public void SetSubmenuContext(SubmenuContext context)
        {
            _submenuContext = context;
        }

        public LocalPlayerControll GetMainPlayer()
        {
            // Always null, the same player value the keyboard actions carry.
            return null;
        }

        private void Update()
        {
            foreach (var action in ReadKeyboard())
                Process(action);
        }

        private static List<PlayerMenuAction> ReadKeyboard()
        {
            var actions = new List<PlayerMenuAction>();
            // GetKeyDown is true only on the frame the key goes down, so holding a key gives a
            // single step.
            if (Input.GetKeyDown(KeyCode.UpArrow))
                actions.Add(new PlayerMenuAction(MenuActionE.Up, null));
            if (Input.GetKeyDown(KeyCode.DownArrow))
                actions.Add(new PlayerMenuAction(MenuActionE.Down, null));
            if (Input.GetKeyDown(KeyCode.LeftArrow))
                actions.Add(new PlayerMenuAction(MenuActionE.Left, null));
            if (Input.GetKeyDown(KeyCode.RightArrow))
                actions.Add(new PlayerMenuAction(MenuActionE.Right, null));
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
                actions.Add(new PlayerMenuAction(MenuActionE.Advance, null));
            if (Input.GetKeyDown(KeyCode.Escape))
                actions.Add(new PlayerMenuAction(MenuActionE.Back, null));
            return actions;
        }

        private void Process(PlayerMenuAction menuAction)
        {
            var player = menuAction.player;
            // Up, Down and Advance are not consumed here and reach the menu even while a value row
            // has the input.
            if (_submenuContext != null)
            {
                if (menuAction.action == MenuActionE.Left)
                {
                    _submenuContext.PreviousValue(player);
                    return;
                }
                if (menuAction.action == MenuActionE.Right)
                {
                    _submenuContext.NextValue(player);
                    return;
                }
                if (menuAction.action == MenuActionE.Back)
                {
                    _submenuContext.ExitSubmenu();
                    // The submenu is cleared after it exits, so the next Left or Right goes to the
                    // menu again.
                    _submenuContext = null;
                    return;
                }
            }
            if (_menuContext == null)
            {
                // Escape opens the pause screen only while the game screen shows and the pause
                // screen does not.
                if (menuAction.action == MenuActionE.Back && Gui.GameScrn.IsShow() && !Gui.GamePauseScrn.IsShow())
                    Gui.GamePauseScrn.Show();
                return;
            }
            // In a horizontal menu Up and Down are ignored; in a vertical one Left and Right are.
            var horizontal = _menuContext.IsHorisontalMenu();
            switch (menuAction.action)
            {
                case MenuActionE.Up:
                    if (!horizontal)
                        _menuContext.SelectPrevButton(player);
                    break;
                case MenuActionE.Down:
                    if (!horizontal)
                        _menuContext.SelectNextButton(player);
                    break;
                case MenuActionE.Left:
                    if (horizontal)
                        _menuContext.SelectPrevButton(player);
                    break;
                case MenuActionE.Right:
                    if (horizontal)
                        _menuContext.SelectNextButton(player);
                    break;
                case MenuActionE.Advance:
                    // A forward button, when the menu has one, wins over the current selection.
                    Click(_menuContext.GetForwardButton() ?? _menuContext.GetSelectedButton(player));
                    break;
                case MenuActionE.Back:
                    // A menu without a back button ignores Escape, since Click skips null.
                    Click(_menuContext.GetBackButton());
                    break;
            }
        }

        private static void Click(GestureButton button)
        {
            if (button != null)
                button.Click();
        }
    }
}
