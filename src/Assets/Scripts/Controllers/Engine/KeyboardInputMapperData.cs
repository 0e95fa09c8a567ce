/*
 * Holds the keyboard bindings and fans key events out to observers; the whole object, both mapping
 * lists and the observer list included, is what the mapper serializes to persist bindings.
 * CreateNew fills an in-game list and a menu list with KeyActionMapping entries built from the
 * default key fields, each given one of three private callbacks, SetAxis, AddAction or
 * ControllMenu, that forward the event to every registered observer. GetIngameKeyActionMappingList
 * hands out either the live in-game list or a per-call copy limited to one key slot.
 * ResetToDefault clears both lists and repeats CreateNew.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Controllers.Engine
{
    [Serializable()]
    public class KeyboardInputMapperData : IObservable
    {
        /// <summary>
        /// Static, so BinaryFormatter does not write it with the binding data.
        /// </summary>
        public static bool TwoPlayersOnKeyboard;
        /// <summary>
        /// These default keys are read only by CreateNew and GetKeyboardType; rebinding edits the
        /// mapping objects, not these fields.
        /// </summary>
        private KeyCode AttackAltKey = KeyCode.J;
        private KeyCode AttackKey = KeyCode.E;
        private KeyCode DanceAltKey = KeyCode.K;
        private KeyCode DanceKey = KeyCode.Q;

        private readonly List<KeyActionMapping> _ingameKeyActionMappingList =
            new List<KeyActionMapping>();

        /// <summary>
        /// This and the next field hold the latest single-slot copies; each Main or Alt request
        /// replaces the matching one with a new list.
        /// </summary>
        private List<KeyActionMapping> _ingameMainKeyActionMappingList =
            new List<KeyActionMapping>();

        private List<KeyActionMapping> _ingameAltKeyActionMappingList =
            new List<KeyActionMapping>();

        private readonly List<KeyActionMapping> _menuKeyActionMappingList =
            new List<KeyActionMapping>();

        private KeyCode MenuSelectAdditionAltKey = KeyCode.LeftAlt;
        private KeyCode MenuSelectAdditionKey = KeyCode.RightAlt;
        private KeyCode MenuSelectAltKey = KeyCode.Return;
        private KeyCode MenuSelectKey = KeyCode.Space;
        private KeyCode PickBodyAltKey = KeyCode.L;

        private KeyCode PickBodyKey = KeyCode.R;
        private readonly List<IObserver> observerList = new List<IObserver>();
        private KeyCode ShowSuspectAltKey = KeyCode.RightControl;
        private KeyCode ShowSuspectKey = KeyCode.LeftControl;
        private KeyCode SprintAltKey = KeyCode.RightShift;
        private KeyCode SprintKey = KeyCode.LeftShift;
        private KeyCode UseEnvironmentAltKey = KeyCode.I;
        /// <summary>
        /// Space is also MenuSelectKey, and UseItemAltKey below is also MenuSelectAltKey, so one
        /// key can raise an in-game and a menu event in the same frame.
        /// </summary>
        private KeyCode UseEnvironmentKey = KeyCode.Space;
        private KeyCode UseItemAltKey = KeyCode.Return;
        private KeyCode UseItemKey = KeyCode.F;
        private KeyCode WalkDownAltKey = KeyCode.DownArrow;

        private KeyCode WalkDownKey = KeyCode.S;
        private KeyCode WalkLeftAltKey = KeyCode.LeftArrow;

        private KeyCode WalkLeftKey = KeyCode.A;
        private KeyCode WalkRightAltKey = KeyCode.RightArrow;
        private KeyCode WalkRightKey = KeyCode.D;
        private KeyCode WalkUpAltKey = KeyCode.UpArrow;
        private KeyCode WalkUpKey = KeyCode.W;

        /// <summary>
        /// Appends rather than replaces, so it must run on empty lists, as ResetToDefault ensures,
        /// or entries are duplicated. The last constructor argument is the flag later read back
        /// through KeyHold: true for walking, dancing, sprinting, showing suspects, picking bodies
        /// and menu directions, so the mapper acts on every frame those keys are held; false
        /// entries rely on KeyPress instead. Menu directions reuse the walking keys, and MenuBack
        /// is fixed to Escape and Backspace with no field.
        /// </summary>
        public void CreateNew()
        {
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.WalkUp, WalkUpKey, WalkUpAltKey, SetAxis,
                true));
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.WalkDown, WalkDownKey, WalkDownAltKey,
                SetAxis, true));
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.WalkLeft, WalkLeftKey, WalkLeftAltKey,
                SetAxis, true));
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.WalkRight, WalkRightKey, WalkRightAltKey,
                SetAxis, true));
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.Dance, DanceKey, DanceAltKey, AddAction,
                true));
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.Sprint, SprintKey, SprintAltKey, AddAction,
                true));
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.ShowSuspect, ShowSuspectKey, ShowSuspectAltKey,
                AddAction, true));
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.PickBody, PickBodyKey, PickBodyAltKey,
                AddAction, true));
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.Attack, AttackKey, AttackAltKey, AddAction,
                false));
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.UseEnvironment, UseEnvironmentKey,
                UseEnvironmentAltKey, AddAction, false));
            _ingameKeyActionMappingList.Add(new KeyActionMapping(GameEventE.UseItem, UseItemKey, UseItemAltKey,
                AddAction, false));
            _menuKeyActionMappingList.Add(new KeyActionMapping(GameEventE.MenuUp, WalkUpKey, WalkUpAltKey, ControllMenu,
                true));
            _menuKeyActionMappingList.Add(new KeyActionMapping(GameEventE.MenuDown, WalkDownKey, WalkDownAltKey, ControllMenu,
                true));
            _menuKeyActionMappingList.Add(new KeyActionMapping(GameEventE.MenuLeft, WalkLeftKey, WalkLeftAltKey, ControllMenu,
                true));
            _menuKeyActionMappingList.Add(new KeyActionMapping(GameEventE.MenuRight, WalkRightKey, WalkRightAltKey,
                ControllMenu, true));
            _menuKeyActionMappingList.Add(new KeyActionMapping(GameEventE.MenuSelect, MenuSelectKey, MenuSelectAltKey,
                ControllMenu, false));
            _menuKeyActionMappingList.Add(new KeyActionMapping(GameEventE.MenuSelectAlt, MenuSelectAdditionKey,
                MenuSelectAdditionAltKey, ControllMenu, false));
            _menuKeyActionMappingList.Add(new KeyActionMapping(GameEventE.MenuBack, KeyCode.Escape, KeyCode.Backspace,
                ControllMenu, false));
        }

        /// <summary>
        /// Classifies a key against the default fields only, checking main slots first. Space gives
        /// Main through UseEnvironmentKey, Return gives Alt, and Escape, Backspace or a key bound
        /// later by rebinding gives None.
        /// </summary>
        public KeyboardInputKeyE GetKeyboardType(KeyCode key)
        {
            KeyboardInputKeyE type = KeyboardInputKeyE.None;
            if (key == WalkUpKey || key == WalkDownKey || key == WalkLeftKey || key == WalkRightKey ||
                key == AttackKey || key == PickBodyKey || key == DanceKey
                || key == SprintKey || key == UseEnvironmentKey || key == UseItemKey || key == ShowSuspectKey
                || key == MenuSelectKey || key == MenuSelectAdditionKey)
                type = KeyboardInputKeyE.Main;
            else if (key == WalkUpAltKey || key == WalkDownAltKey || key == WalkLeftAltKey || key == WalkRightAltKey ||
                     key == AttackAltKey || key == PickBodyAltKey || key == DanceAltKey
                     || key == SprintAltKey || key == UseEnvironmentAltKey || key == UseItemAltKey ||
                     key == ShowSuspectAltKey
                     || key == MenuSelectAltKey || key == MenuSelectAdditionAltKey)
                type = KeyboardInputKeyE.Alt;
            return type;
        }

        /// <summary>
        /// Main and Alt build a new list per call in which each in-game mapping appears with the
        /// chosen key in both slots, keeping its event, callback and hold flag; edits to such a
        /// copy do not reach the shared list. None, the default, returns the live shared list, so
        /// changes through it are seen by every holder.
        /// </summary>
        public List<KeyActionMapping> GetIngameKeyActionMappingList(KeyboardInputKeyE type = KeyboardInputKeyE.None)
        {
            switch (type)
            {
                case KeyboardInputKeyE.Main:
                    _ingameMainKeyActionMappingList = new List<KeyActionMapping>();
                    _ingameKeyActionMappingList.ForEach(
                        mapping =>
                            _ingameMainKeyActionMappingList.Add(new KeyActionMapping(mapping.GetGameEvent(),
                                mapping.GetMainKey(), mapping.GetMainKey(), mapping.GetAction(), mapping.KeyHold())));
                    return _ingameMainKeyActionMappingList;
                case KeyboardInputKeyE.Alt:
                    _ingameAltKeyActionMappingList = new List<KeyActionMapping>();
                    _ingameKeyActionMappingList.ForEach(
                        mapping =>
                            _ingameAltKeyActionMappingList.Add(new KeyActionMapping(mapping.GetGameEvent(), mapping.GetAltKey(),
                                mapping.GetAltKey(), mapping.GetAction(), mapping.KeyHold())));
                    return _ingameAltKeyActionMappingList;
                default:
                    return _ingameKeyActionMappingList;
            }
        }

        public List<KeyActionMapping> GetMenuKeyActionMappingList()
        {
            return _menuKeyActionMappingList;
        }


        /// <summary>
        /// Passed as callbacks in CreateNew; this and the next two methods send the event to each
        /// observer in registration order.
        /// </summary>
        private void SetAxis(GameEventE action)
        {
            foreach (IObserver observer in observerList)
            {
                observer.UpdateAxis(action);
            }
        }

        private void AddAction(GameEventE action)
        {
            foreach (IObserver observer in observerList)
            {
                observer.UpdateActions(action);
            }
        }

        private void ControllMenu(GameEventE action)
        {
            foreach (IObserver observer in observerList)
            {
                observer.UpdateMenus(action);
            }
        }

        public void notifyObserver()
        {
            foreach (IObserver observer in observerList)
            {
                observer.updateObserver();
            }
        }

        /// <summary>
        /// Does not check for duplicates, so an observer added twice receives each event twice.
        /// </summary>
        public void registerObserver(IObserver o)
        {
            observerList.Add(o);
        }

        public void removeObserver(IObserver o)
        {
            observerList.Remove(o);
        }

        /// <summary>
        /// Clearing before CreateNew keeps exactly one set of defaults and keeps the same list
        /// objects for anyone holding the shared in-game list.
        /// </summary>
        public void ResetToDefault()
        {
            _ingameKeyActionMappingList.Clear();
            _menuKeyActionMappingList.Clear();
            CreateNew();
        }
        #region Nested type: KeyboardInputKeyE


        /// <summary>
        /// Selects a key slot, Main or Alt; None means no slot or, for
        /// GetIngameKeyActionMappingList, the full two-key list.
        /// </summary>
        public enum KeyboardInputKeyE
        {
            None,
            Main,
            Alt
        }

        #endregion
    }
}
