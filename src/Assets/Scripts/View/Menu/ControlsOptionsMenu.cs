using System;
using System.Collections.Generic;
using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// The controls page of the options: one row per in-game action with its main and alternative
    /// keys, then Reset and Back. Left and Right choose which of the two keys Enter rebinds; the
    /// selected row shows that key in brackets. Enter makes the row wait for a key, which the
    /// keyboard mapper takes unless another action has it; Escape cancels the wait.
    /// </summary>
    public class ControlsOptionsMenu : MenuContext
    {
        private readonly List<GameEventE> _actions = new List<GameEventE>();
        private readonly List<TKText> _mainKeys = new List<TKText>();
        private readonly List<TKText> _altKeys = new List<TKText>();
        private readonly List<TKText> _notes = new List<TKText>();
        private KeyboardInputMapper _keyboard;
        private KeyboardInputMapperData.KeyboardInputKeyE _slot = KeyboardInputMapperData.KeyboardInputKeyE.Main;
        private int _waitingRow = -1;
        private int _waitFrame;

        public override void PreInit()
        {
            SetBundlPrefab("menu", "ControlsOptionsMenu");
        }

        /// <summary>
        /// Row i is the i-th action of the mapper's in-game list and takes Button i; Reset and Back
        /// take the two buttons after the rows.
        /// </summary>
        protected override void CreateButtons()
        {
            new TKText(GOManager.GetChildByName(_clip, "Title")).SetText(Lang.Transl("Controls").ToUpper());
            _keyboard = Object.FindObjectOfType<KeyboardInputMapper>();
            foreach (KeyActionMapping mapping in _keyboard.GetKeyboardInputMapperData().GetIngameKeyActionMappingList())
            {
                int row = _actions.Count;
                GameObject rowGO = _menuButtonsGO[row];
                _actions.Add(mapping.GetGameEvent());
                _mainKeys.Add(new TKText(GOManager.GetChildByName(rowGO, "MainKey")));
                _altKeys.Add(new TKText(GOManager.GetChildByName(rowGO, "AltKey")));
                _notes.Add(new TKText(GOManager.GetChildByName(rowGO, "Note")));
                var button = new GestureButton(rowGO, delegate { WaitForKey(row); }, ShowRows);
                button.SetLabel(Lang.Transl(mapping.GetGameEvent().ToString()).ToUpper());
                button.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
                _menuButtons.Add(button);
            }
            var reset = new GestureButton(_menuButtonsGO[_actions.Count], OnClickReset, ShowRows);
            reset.SetLabel(Lang.Transl("Reset").ToUpper());
            reset.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(reset);
            var back = new GestureButton(_menuButtonsGO[_actions.Count + 1], OnClickBack, ShowRows);
            back.SetLabel(Lang.Transl("Back").ToUpper());
            back.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(back);
            _backButton = back;
            // Late, so that the menu has handled this frame's keys before a waiting row reads them.
            FrameCreator.AddLateUpdate(ReadKeys);
            buttonsCreated = true;
        }

        /// <summary>
        /// The page shows with no row waiting; selecting the first row writes the rows, as every
        /// selection does.
        /// </summary>
        protected override void OnShow()
        {
            _waitingRow = -1;
            MenuInputManager.Instance.SetMenuContext(this);
            SelectFirstActive();
        }

        /// <summary>
        /// Writes the keys of every row from the mapper and clears the notes.
        /// </summary>
        private void ShowRows()
        {
            for (int row = 0; row < _actions.Count; row++)
            {
                _mainKeys[row].SetText(KeyText(row, KeyboardInputMapperData.KeyboardInputKeyE.Main));
                _altKeys[row].SetText(KeyText(row, KeyboardInputMapperData.KeyboardInputKeyE.Alt));
                _notes[row].SetText(string.Empty);
            }
        }

        private string KeyText(int row, KeyboardInputMapperData.KeyboardInputKeyE slot)
        {
            if (slot != _slot)
                return _keyboard.GetKeyByAction(_actions[row], slot).ToString().ToUpper();
            if (row == _waitingRow)
                return Lang.Transl("Press a key").ToUpper();
            string key = _keyboard.GetKeyByAction(_actions[row], slot).ToString().ToUpper();
            return _menuButtons[row].Selected ? "[" + key + "]" : key;
        }

        /// <summary>
        /// Makes the row wait for a key and takes the menu keys away until it comes.
        /// </summary>
        private void WaitForKey(int row)
        {
            _waitingRow = row;
            _waitFrame = Time.frameCount;
            MenuInputManager.Instance.SetMenuContext(null);
            ShowRows();
        }

        /// <summary>
        /// Runs after the Update of every frame. While a row waits, the first key pressed after the
        /// frame that armed it goes to the mapper (Escape cancels) and the menu gets its keys back
        /// from the next frame on; otherwise Left and Right choose the key to rebind.
        /// </summary>
        private void ReadKeys()
        {
            if (!IsShow())
                return;
            if (_waitingRow < 0)
            {
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                    ChooseSlot(KeyboardInputMapperData.KeyboardInputKeyE.Main);
                if (Input.GetKeyDown(KeyCode.RightArrow))
                    ChooseSlot(KeyboardInputMapperData.KeyboardInputKeyE.Alt);
                return;
            }
            if (Time.frameCount == _waitFrame)
                return;
            KeyCode key = PressedKey();
            if (key == KeyCode.None)
                return;
            int row = _waitingRow;
            _waitingRow = -1;
            bool accepted = key == KeyCode.Escape || _keyboard.CheckKeyAvailableAndUpdate(_actions[row], _slot, key);
            ShowRows();
            if (!accepted)
                _notes[row].SetText(Lang.Transl("Key is taken").ToUpper() + ": " + key.ToString().ToUpper());
            MenuInputManager.Instance.SetMenuContext(this);
        }

        private void ChooseSlot(KeyboardInputMapperData.KeyboardInputKeyE slot)
        {
            _slot = slot;
            ShowRows();
        }

        private static KeyCode PressedKey()
        {
            foreach (KeyCode key in Enum.GetValues(typeof(KeyCode)))
            {
                if (Input.GetKeyDown(key))
                    return key;
            }
            return KeyCode.None;
        }

        private void OnClickReset()
        {
            _keyboard.ResetToDefaultMapping();
            ShowRows();
        }

        private void OnClickBack()
        {
            Hide();
            TitleScrn.optionsMenu.Show();
            MenuInputManager.Instance.SetMenuContext(TitleScrn.optionsMenu);
            TitleScrn.optionsMenu.SelectFirstActive();
        }
    }
}
