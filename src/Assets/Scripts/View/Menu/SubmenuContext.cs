/*
 * Base for option selectors that step through a list of string values with two arrow buttons.
 * InitChilds binds to the clip's "Submenu" object, collecting up to ten buttons and the label and
 * shadow texts. Subclasses fill availableValueList, set the starting index and wire the arrows.
 * NextValue and PreviousValue move currentIndex by one without wrapping, relabel, call the
 * ApplyChanges hook and play a click. ReadCurrentValueFromGameOptions, ApplyChanges, Back and
 * UpdateLabel are hooks that do nothing here, and ExitSubmenu is the public route to Back.
 */
namespace Assets.Scripts.View.Menu {
    using System;
    using System.Collections.Generic;
    using Assets.Scripts.Char;
    using Assets.Scripts.Controllers.Audio;
    using Assets.Scripts.Controllers.Engine;
   	using Assets.Scripts.Controllers.Game;
    using Assets.Scripts.Controllers.InputButton;
    using Assets.Scripts.Core;
    using Assets.Scripts.Core.GameObjectManager;
    using Assets.Scripts.Core.Localization;
	using App.Core.ButtonsManager;
    using App.View;
    using UnityEngine;

    public class SubmenuContext {
        protected GameObject _clip;
        protected GameObject subMenu;
        /// <summary>
        /// After any step, this equals availableValueList[currentIndex].
        /// </summary>
        protected string currentValue;
        protected List<string> availableValueList = new List<string>();
        /// <summary>
        /// Starts at 0 and stays within 0 to Count-1 through the stepping methods.
        /// </summary>
        protected int currentIndex;
        /// <summary>
        /// Rounded-up horizontal distance between the first two buttons. It stays 0 when fewer than
        /// two are found.
        /// </summary>
        protected int _menuButtonWidth;
        protected int _menuButtonsCount;
        protected List<GameObject> _menuButtonsGO = new List<GameObject>();
        protected List<GestureButton> _menuButtons = new List<GestureButton>();
        protected GameObject _buttonsContainer;
        private TKText _label;
        private TKText _labelShadow;
        
        public SubmenuContext() {
        }
        
        protected void InitChilds(GameObject clip) {
            this._clip = clip;
            this.subMenu = GOManager.GetChildByName(this._clip, "Submenu");
            this._menuButtonsGO = new List<GameObject>();
            this._buttonsContainer = GOManager.GetChildByName(this.subMenu, "Buttons");
            // Tries the names Button0 to Button9 and skips any that are missing, so list positions
            // can differ from the name numbers. For example, with Button1 absent, Button2 becomes
            // _menuButtonsGO[1].
            for (int i = 0; (i < 10); i = (i + 1)) {
                GameObject button = GOManager.GetChildByName(this._buttonsContainer, ("Button" 
                            + (i + ("")))); 
                if ((button == null)) {
                    continue;
                }
                this._menuButtonsGO.Add(button);
                this._menuButtonsCount = (this._menuButtonsCount + 1);
            }
            if ((this._menuButtonsGO.Count > 1)) {
                // For example, buttons at x = 0 and x = 12.3 give a width of 13.
                this._menuButtonWidth = Mathf.CeilToInt(GOManager.Distance(this._menuButtonsGO[0], 
                            this._menuButtonsGO[1]).x);
            }
            this._label = new TKText(GOManager.GetChildByName(this.subMenu, "Label"), false);
            this._labelShadow = new TKText(GOManager.GetChildByName(this.subMenu, "LabelShadow"), false);
            // The submenu starts at z 0.5. SelectButtons later moves it to 0.
            GOManager.SetZ(this.subMenu, 0.5f, true);
            GOManager.SetZ(this._labelShadow.GetContainer(), 0.1f, true);
        }
        
        /// <summary>
        /// After this, _menuButtonsGO and _menuButtons are null, so methods that iterate them throw
        /// NullReferenceException.
        /// </summary>
        protected void DestructChilds() {
            this._menuButtonsGO.Clear();
            this._menuButtonsGO = null;
            this._menuButtons.Clear();
            this._menuButtons = null;
            this._buttonsContainer = null;
        }
        
        /// <summary>
        /// With a null player this steps like the parameterless overload. Otherwise PlayerNextValue
        /// applies the same bounded step.
        /// </summary>
        public void NextValue(LocalPlayerControll player = null) {
            if (player == null) {
                if (((this.currentIndex + 1) 
                            <= (this.availableValueList.Count - 1))) {
                    this.currentIndex = (this.currentIndex + 1);
                    this.currentValue = availableValueList[currentIndex];
                    this.SetNewLabel(currentValue);
                    this.ApplyChanges();
                    AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false, false, false);
                }
            }
            else {
                this.PlayerNextValue(player);
            }
        }
        
        /// <summary>
        /// A call with no arguments, such as from the arrow delegates, resolves to this overload
        /// rather than the one with the optional parameter.
        /// </summary>
        public void NextValue() {
            if (((this.currentIndex + 1) 
                        <= (this.availableValueList.Count - 1))) {
                this.currentIndex = (this.currentIndex + 1);
                this.currentValue = availableValueList[currentIndex];
                this.SetNewLabel(currentValue);
                this.ApplyChanges();
                AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false, false, false);
            }
        }
        
        public void PreviousValue(LocalPlayerControll player = null) {
            if (player == null) {
                // At index 0 the check fails, so the lowest value stays selected with no sound.
                if (((this.currentIndex - 1) 
                            >= 0)) {
                    this.currentIndex = (this.currentIndex - 1);
                    this.currentValue = this.availableValueList[currentIndex];
                    this.SetNewLabel(this.currentValue);
                    this.ApplyChanges();
                    AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false, false, false);
                }
            }
            else {
                this.PlayerPrevValue(player);
            }
        }
        
        public void PreviousValue() {
            if (((this.currentIndex - 1) 
                        >= 0)) {
                // The label changes before ApplyChanges so the display shows the new value when
                // the subclass stores it.
                this.currentIndex = (this.currentIndex - 1);
                this.currentValue = this.availableValueList[currentIndex];
                this.SetNewLabel(this.currentValue);
                this.ApplyChanges();
                AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false, false, false);
            }
        }
        
        private void PlayerNextValue(LocalPlayerControll player = null) {
            if (((this.currentIndex + 1) 
                        <= (this.availableValueList.Count - 1))) {
                this.currentIndex = (this.currentIndex + 1);
                this.currentValue = this.availableValueList[currentIndex];
                this.SetNewLabel(this.currentValue);
                this.ApplyChanges();
                AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false, false, false);
            }
        }
        
        private void PlayerPrevValue(LocalPlayerControll player = null) {
            if (((this.currentIndex - 1) 
                        >= 0)) {
                this.currentIndex = (this.currentIndex - 1);
                this.currentValue = this.availableValueList[currentIndex];
                this.SetNewLabel(this.currentValue);
                this.ApplyChanges();
                AudioController.Instance.PlayAudio(AudioController.Instance.S_GUI_CLICK, AudioController.ChannelTypeE.Effects, false, false, false);
            }
        }

        public void SetNewLabel(string text) {
            // The raw value passes through Lang.Transl, so the number strings are also looked up,
            // and the result is uppercased before it is shown.
            text = Lang.Transl(text).ToUpper();
            this.SetLabel(text.ToUpper());
            this.SetLabelShadow(text.ToUpper());
            // Every relabel resets the colours to white text with a GuiTextBlue shadow.
            this.SetLableColor(Color.white);
            this.SetLableShadowColor(Gui.GuiTextBlue);
        }

        public void SetLableColor(Color color) {
            this._label.SetColor(color);
        }

        public void SetLableShadowColor(Color color) {
            this._labelShadow.SetColor(color);
        }

       
        public void SetLabel(string label) {
            this._label.SetText(label, false, default(Color));
            // The shadow always receives the same text as the label.
            this.SetLabelShadow(label);
        }
        
        public void SetLabelShadow(string label) {
            this._labelShadow.SetText(label, false, default(Color));
        }
        
        public void OnMouseOverAllButtons() {
            this._menuButtons.ForEach(delegate(GestureButton e) {
                e.MouseOver(null);
            });
        }
        
        public string GetLabel() {
            // Returns the displayed text, which is the translated and uppercased form, not the raw
            // currentValue.
            return this._label.GetText();
        }
        
        /// <summary>
        /// Called after each successful step. Subclasses store currentValue here.
        /// </summary>
        protected virtual void ApplyChanges() {
        }
        
        /// <summary>
        /// Subclasses set currentIndex and currentValue here. The base leaves both untouched.
        /// </summary>
        public virtual void ReadCurrentValueFromGameOptions() {
        }
        
        /// <summary>
        /// Highlights every button and brings the submenu forward from z 0.5 to 0.
        /// </summary>
        public void SelectButtons() {
            this._menuButtons.ForEach(delegate(GestureButton e) {
					e.MouseOver(null);
                    e.EnablePict();
                });
            GOManager.SetZ(this.subMenu, 0, true);
        }
        
        public void DeselectButtons() {
        }
        
        public void DeselectButtonsControls() {
            // Sends MouseOut to every button, the counterpart of OnMouseOverAllButtons.
            this._menuButtons.ForEach(delegate(GestureButton e) {
				e.MouseOut(null);
            });
        }
        
        protected virtual void Back() {
        }
        
        /// <summary>
        /// The public entry point to the protected Back hook.
        /// </summary>
        public void ExitSubmenu() {
            this.Back();
        }
        
        public virtual void UpdateLabel() {
        }
    }
}
