/*
 * Base class for menu screens that collects the numbered button objects of its prefab, lets
 * subclasses wrap them in GestureButtons, and moves a highlight through them for one main
 * selection and for each registered pad. InitChilds gathers the objects, calls CreateButtons and
 * registers UpdateState to run every frame, and DestructChilds undoes those steps in reverse.
 * Selection is shared between activeButtonIndex and activePadButtonIndexes, and the navigation
 * methods and DeselectButtons keep the first key the dictionary enumerates equal to
 * activeButtonIndex. Navigation skips buttons that cannot be active, are hidden, are inactive or
 * whose normal clip is not active in the hierarchy. While the campaign choice is open and button 1
 * is shown, navigation keeps the selection on index 1 or 2.
 */
namespace App.View.Interface
{
    using App.Core.ButtonsManager;
    using App.View.Screens;
    using Assets.Scripts.Char;
    using Assets.Scripts.Controllers.Audio;
    using Assets.Scripts.Controllers.Engine;
    using Assets.Scripts.Controllers.Game;
    using Assets.Scripts.Core;
    using Assets.Scripts.Core.FrameManager;
    using Assets.Scripts.Core.GameObjectManager;
    using Assets.Scripts.Core.Localization;
    using Assets.Scripts.View.Menu;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public class MenuContext : ScreenComponent
    {
        /// <summary>
        /// Maps each pad's player.Meta to the index it has highlighted. The first key it enumerates
        /// is treated as the main pad and is overwritten with activeButtonIndex whenever the main
        /// selection moves.
        /// </summary>
        protected Dictionary<string, int> activePadButtonIndexes = new Dictionary<string, int>();
        /// <summary>
        /// Objects named Button0 to Button25, in name order with gaps skipped, so the list index
        /// can differ from the number in the name. For example, if Button3 is missing, Button4 sits
        /// at index 3.
        /// </summary>
        protected List<GameObject> _menuButtonsGO = new List<GameObject>();
        protected bool buttonsCreated = false;
        protected List<GestureButton> _menuButtons = new List<GestureButton>();
        /// <summary>
        /// Every DeselectButtons call on this menu also deselects each of these submenus.
        /// </summary>
        protected List<SubmenuContext> _submenuList = new List<SubmenuContext>();
        protected bool IsScrolable = false;
        protected int _menuButtonWidth = 0;
        /// <summary>
        /// Upper bound for all navigation. Values up to _menuButtonsCount - 1 are used as indexes
        /// into _menuButtons.
        /// </summary>
        protected int _menuButtonsCount = 0;
        protected int activeButtonIndex = 0;
        protected int ScrollIndex;
        protected bool _campaignChoiceOpen = false;
        protected GameObject _buttonsContainer;
        private bool visible = true;
        protected GestureButton _backButton;
        protected GestureButton _forvardButton;
        protected GestureButton _forvardButton2;
        private bool isHorisontal;

        public MenuContext() : base(string.Empty)
        {
        }

        protected override void InitChilds()
        {
            GameObject menu = GOManager.GetChildByName(this._clip, "Menu");
            this._menuButtonsGO = new List<GameObject>();
            _buttonsContainer = GOManager.GetChildByName(menu, "Buttons");
            GameObject button;
            // Object names up to Button25 are probed, and any that do not exist are skipped
            // without leaving a slot.
            for (int i = 0; i < 26; i++)
            {
                button = GOManager.GetChildByName(_buttonsContainer, "Button" + i);
                if (button == null) continue;
                _menuButtonsGO.Add(button);
                this._menuButtonsCount++;

            }

            // Runs only after _menuButtonsGO is filled, because subclasses index into it when they
            // build their buttons.
            this.CreateButtons();
            // Registers UpdateState to run every frame. DestructChilds removes it before the
            // button lists are cleared and set to null.
            FrameCreator.AddNormal(this.UpdateState, 0f, false);
        }

        protected virtual void CreateButtons()
        {
        }

        /// <summary>
        /// Sets up the button at index with its translated label in the popups' colours and adds it
        /// to the menu.
        /// </summary>
        protected GestureButton AddButton(int index, string label, Action onClick)
        {
            var button = new GestureButton(_menuButtonsGO[index], onClick);
            button.SetLabel(Lang.Transl(label).ToUpper());
            button.SetLabelColors(Color.white, GuiPupUpUltramarineShadow);
            button.SetActiveLabelColors(Color.white, GuiPupUpUltramarineShadow);
            // The button's place in _menuButtons comes from the order of AddButton calls, not from
            // the index argument, and navigation uses that list place.
            _menuButtons.Add(button);
            return button;
        }

        protected override void DestructChilds()
        {
            FrameCreator.RemoveNormal(this.UpdateState);
            // Runs while _menuButtonsGO still exists, because UpdateMenu indexes it. It
            // reactivates the button objects before the references are dropped.
            this.UpdateMenu(true);
            this._menuButtonsGO.Clear();
            this._menuButtonsGO = null;
            this._menuButtons.Clear();
            this._menuButtons = null;
            this._buttonsContainer = null;
        }

        /// <summary>
        /// While the campaign choice is open, indexes 6 and 7 are hidden. Otherwise every found
        /// button is shown. The showAll argument does not change the result.
        /// </summary>
        protected void UpdateMenu(bool showAll)
        {

            List<bool> show = new List<bool>();
            for (int i = 0; i < this._menuButtonsCount; i++)
            {
                if ((i == 6 && _campaignChoiceOpen) || (i == 7 && _campaignChoiceOpen))
                {
                  show.Add(false);

                }
                else
                {
                    show.Add(true);
                }
            }

            for (int i = 0; i < this._menuButtonsCount; i++)
            {
                GOManager.SetActive(this._menuButtonsGO[i], show[i]);
            }

        }

        protected override void OnHide()
        {
        }

        public void SelectNextButton(LocalPlayerControll player = null)
        {
            if (player == null)
            {
                // At the last index the index does not move, so the same button is checked again
                // and, if it is selectable, highlighted again with a click sound.
                if (this.activeButtonIndex < this._menuButtonsCount - 1)
                {
                    this.activeButtonIndex++;
                    // Keeps the main pad's entry in step. DeselectButtons on the next line writes
                    // the same value again.
                    if (activePadButtonIndexes.Count != 0)
                        activePadButtonIndexes[activePadButtonIndexes.Keys.First()] = this.activeButtonIndex;
                }

                this.DeselectButtons();

                // While the campaign choice is open and button 1 is shown, downward movement stops at
                // index 2.
                if (_campaignChoiceOpen && activeButtonIndex >= 2 && this._menuButtons[1].GetNormalClip().activeInHierarchy == true)
                {
                    this.activeButtonIndex = 2;
                    if (activePadButtonIndexes.Count != 0)
                        activePadButtonIndexes[activePadButtonIndexes.Keys.First()] = this.activeButtonIndex;
                }

                // Example: from index 1, with button 2 inactive and button 3 selectable, the index
                // becomes 2, the check fails, the method recurses to 3 and button 3 is
                // highlighted.
                if (this._menuButtons[this.activeButtonIndex].CanBeActive && this._menuButtons[this.activeButtonIndex].Visible && this._menuButtons[this.activeButtonIndex].Active &&
                    this._menuButtons[this.activeButtonIndex].GetNormalClip().activeInHierarchy == true)
                {
                    this._menuButtons[this.activeButtonIndex].MouseOver();
                    this.ScrollTo(this.activeButtonIndex);
                    AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false);
                }
                else if (this.activeButtonIndex < this._menuButtonsCount - 1)
                {
                    SelectNextButton();
                }
                else
                {
                    // Reached when the last index is not selectable, so the highlight falls back
                    // to the last selectable button.
                    this.SelectLastActive();
                }
            }
            else
            {
                this.PlayerNextButton(player);
            }
        }

        public void SelectPrevButton(LocalPlayerControll player = null)
        {
            if (player == null)
            {
                if (this.activeButtonIndex > 0)
                {
                    this.activeButtonIndex--;
                    if (activePadButtonIndexes.Count != 0)
                        activePadButtonIndexes[activePadButtonIndexes.Keys.First()] = this.activeButtonIndex;
                }

                this.DeselectButtons();

                // While the campaign choice is open and button 1 is shown, upward movement stops at
                // index 1. Together with the clamp in SelectNextButton, this keeps selection in 1..2.
                if (_campaignChoiceOpen && activeButtonIndex <= 1 && this._menuButtons[1].GetNormalClip().activeInHierarchy == true)
                {
                    this.activeButtonIndex = 1;
                    if (activePadButtonIndexes.Count != 0)
                        activePadButtonIndexes[activePadButtonIndexes.Keys.First()] = this.activeButtonIndex;
                }

                if (this._menuButtons[this.activeButtonIndex].CanBeActive && this._menuButtons[this.activeButtonIndex].Visible && this._menuButtons[this.activeButtonIndex].Active &&
                    this._menuButtons[this.activeButtonIndex].GetNormalClip().activeInHierarchy == true)
                {
                    this._menuButtons[this.activeButtonIndex].MouseOver();
                    this.ScrollTo(this.activeButtonIndex);
                    AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false);
                }
                else if (this.activeButtonIndex > 0)
                {
                    SelectPrevButton();
                }
                else
                {
                    // Reached at index 0 when it is not selectable, so the highlight goes forward
                    // to the first selectable button.
                    this.SelectFirstActive();
                }
            }
            else
            {
                this.PlayerPrevButton(player);
            }
        }

        /// <summary>
        /// Hides buttons 1 and 2, closes the campaign choice, and resets both the main index and
        /// the first pad's index to 0.
        /// </summary>
        public void DisableButton()
        {
            this._menuButtons[1].SetVisible(false);
            this._menuButtons[2].SetVisible(false);
            this._campaignChoiceOpen = false;
            this.activeButtonIndex = 0;
            if (activePadButtonIndexes.Count > 0)
                activePadButtonIndexes[activePadButtonIndexes.Keys.First()] = 0;
        }

        private void PlayerPrevButton(LocalPlayerControll player)
        {
            // A pad that has not yet been seen starts from the current main index.
            if (!activePadButtonIndexes.ContainsKey(player.Meta))
            {
                activePadButtonIndexes.Add(player.Meta, activeButtonIndex);
            }

            // Clears only this player's highlight, so other pads keep theirs.
            this.DeselectButtons(player);

            if (this.activePadButtonIndexes[player.Meta] > 0)
            {
                this.activePadButtonIndexes[player.Meta]--;
                // Only the main pad also moves activeButtonIndex. Another pad leaves it unchanged.
                if (player.Meta == activePadButtonIndexes.Keys.First())
                    activeButtonIndex--;
            }

            // Same 1..2 bounds as the main navigation. Here the clamp also overwrites
            // activeButtonIndex, whichever pad moved.
            if (_campaignChoiceOpen && activePadButtonIndexes[player.Meta] <= 1 && this._menuButtons[1].GetNormalClip().activeInHierarchy == true)
            {
                activePadButtonIndexes[player.Meta] = 1;
                this.activeButtonIndex = activePadButtonIndexes[player.Meta];
            }

            
            if (this._menuButtons[this.activePadButtonIndexes[player.Meta]].CanBeActive
                && this._menuButtons[this.activePadButtonIndexes[player.Meta]].Visible
                && this._menuButtons[this.activePadButtonIndexes[player.Meta]].Active && this._menuButtons[this.activePadButtonIndexes[player.Meta]].GetNormalClip().activeInHierarchy == true)
            {
                this._menuButtons[this.activePadButtonIndexes[player.Meta]].MouseOver(player);
                this.ScrollTo(this.activePadButtonIndexes[player.Meta]);
                AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false);
            }
            else if (this.activePadButtonIndexes[player.Meta] > 0)
            {
                // Skips an unusable button by recursing on the pad path. The player argument is
                // kept, so the main selection is not moved by this step.
                this.PlayerPrevButton(player);
            }
            else
            {
                this.SelectFirstActive(player);
            }
        }

        private void PlayerNextButton(LocalPlayerControll player)
        {
            if (!activePadButtonIndexes.ContainsKey(player.Meta))
            {
                // A pad that has not yet been seen starts from the current main index.
                activePadButtonIndexes.Add(player.Meta, activeButtonIndex);
            }

            this.DeselectButtons(player);

            if (this.activePadButtonIndexes[player.Meta] < this._menuButtonsCount - 1)
            {
                this.activePadButtonIndexes[player.Meta]++;
                // Only the main pad also moves activeButtonIndex. Another pad leaves it unchanged.
                if (player.Meta == activePadButtonIndexes.Keys.First())
                    activeButtonIndex++;
            }
            
            if (_campaignChoiceOpen && activePadButtonIndexes[player.Meta] >= 2 && this._menuButtons[1].GetNormalClip().activeInHierarchy == true)
            {
                activePadButtonIndexes[player.Meta] = 2;
                this.activeButtonIndex = activePadButtonIndexes[player.Meta];
            }

            
            // Example: the pad is at index 2 with a count of 4 and button 3 is hidden. The index
            // becomes 3, the check fails, 3 < 3 is false, and SelectLastActive(player) chooses the
            // last selectable button.
            if (this._menuButtons[this.activePadButtonIndexes[player.Meta]].CanBeActive
                && this._menuButtons[this.activePadButtonIndexes[player.Meta]].Visible
                && this._menuButtons[this.activePadButtonIndexes[player.Meta]].Active && this._menuButtons[this.activePadButtonIndexes[player.Meta]].GetNormalClip().activeInHierarchy == true)
            {
                this._menuButtons[this.activePadButtonIndexes[player.Meta]].MouseOver(player);
                this.ScrollTo(this.activePadButtonIndexes[player.Meta]);
                AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false);
            }
            else if (this.activePadButtonIndexes[player.Meta] < this._menuButtonsCount - 1)
            {
                this.PlayerNextButton(player);
            }
            else
            {
                this.SelectLastActive(player);
            }
        }

        /// <summary>
        /// Nothing is highlighted here. Only the stored indexes change.
        /// </summary>
        public void UpdateActiveButtonIndex(int index)
        {
            // The first and last indexes are rejected. With 5 buttons, values 1 to 3 are stored,
            // and 0 and 4 are ignored.
            if (index > 0 && index < this._menuButtonsCount - 1)
            {
                activeButtonIndex = index;
                if (activePadButtonIndexes.Count > 0)
                    activePadButtonIndexes[activePadButtonIndexes.Keys.First()] = index;
            }
        }

        public GestureButton GetSelectedButton(LocalPlayerControll player = null)
        {
            if (player != null)
            {
				// A pad that has never navigated falls through to the scan below.
				if(activePadButtonIndexes.ContainsKey(player.Meta))
                {
                    return this._menuButtons[activePadButtonIndexes[player.Meta]];
                }
            }

            // Returns the first button that reports Selected, in list order, or null if none does.
            foreach (GestureButton button in this._menuButtons)
            {
                if (button.Selected)
                {
                    return button;
                }
            }

            return null;
        }

        public void DeselectButtons(LocalPlayerControll player = null)
        {
            if (player == null)
            {


                // Writes activeButtonIndex into the main pad's entry first, then clears only
                // buttons no pad points at. For example, with pads on 1 and 3 and five buttons,
                // buttons 0, 2 and 4 lose their highlight.
                if (activePadButtonIndexes.Values.Count > 0)
                {
                    activePadButtonIndexes[activePadButtonIndexes.Keys.First()] = activeButtonIndex;
                    for (int i = 0; i < _menuButtons.Count; i++)
                    {
                        if (!activePadButtonIndexes.ContainsValue(i))
                            _menuButtons[i].MouseOut();
                    }
                }
                else
                    this._menuButtons.ForEach(e => e.MouseOut());
            }
            else
            {
                // Both branches call MouseOut(player) on every button, so only this player's
                // highlight is removed.
                if (activePadButtonIndexes.Values.Count > 1)
                {
                    for (int i = 0; i < _menuButtons.Count; i++)
                    {
                        _menuButtons[i].MouseOut(player);
                    }
                }
                else
                    this._menuButtons.ForEach(e => e.MouseOut(player));
            }

            this._submenuList.ForEach(e => e.DeselectButtons());
            // Any deselection also tells the input manager that no submenu is active.
            MenuInputManager.Instance.SetSubmenuContext(null);
        }

        public void SelectFirstActive(LocalPlayerControll player = null)
        {
            // With no player argument, the main player from the input manager is used for
            // highlighting and for the pad entry.
            if (player == null)
                player = MenuInputManager.Instance.GetMainPlayer();

            this.DeselectButtons(player);
            int index = 0;
            bool found = false;

            foreach (GestureButton button in this._menuButtons)
            {

                // This check does not test whether the normal clip is active in the hierarchy,
                // unlike the navigation methods.
                if (button.CanBeActive && button.Visible && button.Active)
                {
                    
                    button.MouseOver(player);
                    found = true;
                    break;
                }

                index++;
            }

            // If nothing is selectable, no index is written and nothing is highlighted.
            if (found)
            {
                // activeButtonIndex is set only when there is no main player either. With a
                // player, only that pad's entry changes.
                if (player == null)
                    this.activeButtonIndex = index;
                if (player != null)
                {
					if (!activePadButtonIndexes.ContainsKey(player.Meta))
						activePadButtonIndexes.Add(player.Meta, index);
					else
						activePadButtonIndexes[player.Meta] = index;
                    
                }
            }
        }

        public void SelectLastActive(LocalPlayerControll player = null)
        {
            if (player == null)
                player = MenuInputManager.Instance.GetMainPlayer();

            this.DeselectButtons(player);
            int index = 0;
            GestureButton lastButton = null;
            int lastIndex = 0;
            // Scans the whole list and keeps the last match. For example, with buttons 0 to 4 and
            // only button 4 not selectable, index 3 is chosen.
            foreach (GestureButton button in this._menuButtons)
            {
                if (button.CanBeActive && button.Visible && button.Active)
                {
                    lastButton = button;
					lastIndex = index;
                }

                index++;
            }

            // If no button is selectable, lastIndex stays 0 and is still stored, but nothing is
            // highlighted.
            if (player == null)
                this.activeButtonIndex = lastIndex;
			if (player != null) {
				if (!activePadButtonIndexes.ContainsKey (player.Meta))
					activePadButtonIndexes.Add (player.Meta, lastIndex);
				else
					activePadButtonIndexes [player.Meta] = lastIndex;

			}

            if (lastButton != null)
            {
                lastButton.MouseOver(player);
            }
        }

        /// <summary>
        /// Runs every frame. With fewer than two pads registered, only one highlighted button is
        /// allowed.
        /// </summary>
        public void UpdateState()
        {
            int countSelected = 0;
            this._menuButtons.ForEach(e => { if (e.Selected) countSelected++; });
            
            // Example: two buttons report Selected and one pad is registered. DeselectButtons()
            // keeps the button at activeButtonIndex and clears the other.
            if (countSelected > 1 && activePadButtonIndexes.Count<2)
            {
                this.DeselectButtons();
            }
        }

        public GestureButton GetBackButton()
        {
            return this._backButton;
        }

        public GestureButton GetForwardButton()
        {
            return _forvardButton;
        }

        public GestureButton GetForwardButton2()
        {
            return _forvardButton2;
        }

        /// <summary>
        /// Sets a flag that this class only reads back through IsHorisontalMenu.
        /// </summary>
        public void SetHorisontalMenu()
        {
            this.isHorisontal = true;
        }

        public bool IsHorisontalMenu()
        {
            return this.isHorisontal;
        }

        /// <summary>
        /// No-op here. Navigation calls it after each highlight with the new index, so a subclass
        /// can bring that button into view.
        /// </summary>
        protected virtual void ScrollTo(int index)
        {
        }

        protected virtual void ScrollFro(int index)
        {
        }

        /// <summary>
        /// Number of leading buttons that cannot be selected. For example, if buttons 0 and 1 are
        /// inactive, this returns 2. If none is selectable, it returns 0, as SelectLastActive does.
        /// </summary>
        private int FirstActiveIndex()
        {
            var index = this._menuButtons.TakeWhile(button => !button.CanBeActive || !button.Visible || !button.Active)
                .Count();
            // Falls back to 0 when every button was skipped, so the returned index always lies
            // inside the list when the list is not empty.
            return index < this._menuButtons.Count ? index : 0;
        }

        /// <summary>
        /// A pad joining or rejoining always starts on the first selectable button, or on button 0
        /// with no highlight when none is selectable.
        /// </summary>
        public void AddDeviceIndex(LocalPlayerControll player)
        {
            string deviceName = player.Meta;
            if (!activePadButtonIndexes.ContainsKey(deviceName))
            {
                activePadButtonIndexes.Add(deviceName, FirstActiveIndex());
            }
            else
            {
                activePadButtonIndexes[deviceName] = FirstActiveIndex();
            }

            // When no button is selectable, index 0 fails this check and no click sound plays.
            if (this._menuButtons[this.activePadButtonIndexes[deviceName]].CanBeActive
                && this._menuButtons[this.activePadButtonIndexes[deviceName]].Visible
                && this._menuButtons[this.activePadButtonIndexes[deviceName]].Active)
            {
                this._menuButtons[this.activePadButtonIndexes[deviceName]].MouseOver(player);
                AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false);
            }
        }
    }
}
