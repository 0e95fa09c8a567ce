/*
 * A left and right selector for music volume in steps of ten from 0 to 100. Init binds the submenu
 * objects through InitChilds, fills the value list, picks the starting entry from the stored
 * volume and wires the two arrow buttons to PreviousValue and NextValue in SubmenuContext. Each
 * step there calls ApplyChanges, which writes the chosen string to GameOptionsController and
 * refreshes audio. Back returns to whichever screen is open.
 */
namespace Assets.Scripts.View.Menu {
    using System;
    using Assets.Scripts.Char;
    using Assets.Scripts.Controllers.Audio;
    using Assets.Scripts.Controllers.Engine;
    using Assets.Scripts.Controllers.Game;
    using Assets.Scripts.Controllers.InputButton;
    using Assets.Scripts.Core;
    using Assets.Scripts.Core.Localization;
    using Assets.Scripts.View;
    using App.Core.ButtonsManager;
    using App.View;
    using App.View.Interface;
    using UnityEngine;
    public class MusicSubmenu : SubmenuContext {
        
        public MusicSubmenu(GameObject clip) {
            this.Init(clip);
        }
        
        public void Init(GameObject clip) {
            this.InitChilds(clip);
            // The order of these adds is the stepping order: index 0 holds "0" and index 10 holds
            // "100".
            this.availableValueList.Add("0");
            this.availableValueList.Add("10");
            this.availableValueList.Add("20");
            this.availableValueList.Add("30");
            this.availableValueList.Add("40");
            this.availableValueList.Add("50");
            this.availableValueList.Add("60");
            this.availableValueList.Add("70");
            this.availableValueList.Add("80");
            this.availableValueList.Add("90");
            this.availableValueList.Add("100");
            // This must run after the list is filled because it searches it. If no entry matches,
            // currentIndex and currentValue keep what they held, which before the first match is 0
            // and null.
            this.ReadCurrentValueFromGameOptions();
            this.SetNewLabel(this.currentValue.ToUpper());
            // Button slot 0 steps down and slot 1 steps up. The delegates call the parameterless
            // overloads.
            GestureButton newLeftBut = new GestureButton(this._menuButtonsGO[0], delegate {
                this.PreviousValue();
            }, null, null, null, null);
            newLeftBut.SetLabel(Lang.Transl(string.Empty).ToUpper());
            this._menuButtons.Add(newLeftBut);
            GestureButton newRightBut = new GestureButton(this._menuButtonsGO[1], delegate {
                this.NextValue();
            }, null, null, null, null);
            newRightBut.SetLabel(Lang.Transl(string.Empty).ToUpper());
            this._menuButtons.Add(newRightBut);
            // Both arrows are set to always show.
            this._menuButtons.ForEach(delegate(GestureButton e) {
                e.SetAlwaysShow();
            });
        }
        
        public override void UpdateLabel() {
            this.SetNewLabel(this.currentValue.ToUpper());
        }
        
        protected override void ApplyChanges() {
            // The volume is handed over as the list string, for example "70".
            GameOptionsController.Instance.SetMusicVolume(currentValue);
            GameOptionsController.Instance.UpdateAudioOptions();
        }
        
        public override void ReadCurrentValueFromGameOptions() {
            int index = 0;
            // The volume is compared as its digits, so only whole tens written as plain
            // digits can match.
            int value = GameOptionsController.Instance.GetMusicVolume();
            foreach (string val in this.availableValueList) {
                // For example, a stored volume of 70 gives "70", which matches index 7. A volume
                // of 75 matches nothing and leaves the selection unchanged.
                if (val.Equals(value.ToString())) {
                    currentIndex = index;
                    currentValue = availableValueList[currentIndex];
                    break;
                }
                index = (index + 1);
            }
        }
        
        /// <summary>
        /// The two checks are independent, so if both screens report shown, both branches run.
        /// </summary>
        protected override void Back() {
            if (Gui.TitleScrn.IsShow()) {
                Gui.TitleScrn.videoAudioOptionsMenu.Hide();
                Gui.TitleScrn.optionsMenu.Show();
            }
            if (Gui.GamePauseScrn.IsShow()) {
                Gui.GamePauseScrn.optionsMenu.DeselectButtons(null);
                Gui.GamePauseScrn.HideOptions();
            }
        }
    }
}
