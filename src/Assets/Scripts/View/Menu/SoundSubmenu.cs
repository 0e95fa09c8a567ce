/*
 * A left and right selector for sound effect volume in steps of ten from 0 to 100. Init binds the
 * submenu objects, fills the value list, chooses the starting entry from the stored sound volume
 * and wires the two arrow buttons. Stepping is done in SubmenuContext, and each step calls
 * ApplyChanges here, which stores the string through SetSoundVolume and refreshes audio. Back
 * returns to the title options or closes the pause screen's options, whichever is open.
 */
namespace Assets.Scripts.View.Menu {
    using System;
	using Assets.Scripts.Controllers.Audio;
    using Assets.Scripts.Controllers.Engine;
    using Assets.Scripts.Controllers.Game;
    using Assets.Scripts.Controllers.InputButton;
    using Assets.Scripts.Core;
    using Assets.Scripts.Core.Localization;
	using App.Core.ButtonsManager;
	using App.View;
	using App.View.Interface;
    using UnityEngine;

    public class SoundSubmenu : SubmenuContext {
        
        public SoundSubmenu(GameObject clip) {
            this.Init(clip);
        }
        
        public void Init(GameObject clip) {
            this.InitChilds(clip);
            // The entries run in ascending order, so PreviousValue lowers the volume and NextValue
            // raises it.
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
            // This needs the filled list. With no match, currentValue stays at whatever it held
            // before, null on the first call.
            this.ReadCurrentValueFromGameOptions();
            this.SetNewLabel(currentValue.ToUpper());
            // Arrow slots 0 and 1 must exist under Buttons in the clip.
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
            _menuButtons.ForEach(delegate(GestureButton e) {
                e.SetAlwaysShow();
            });
        }
        
        protected override void ApplyChanges() {
            // The stored value is the selected string, for example "30" at index 3.
            GameOptionsController.Instance.SetSoundVolume(currentValue);
            GameOptionsController.Instance.UpdateAudioOptions();
        }
        
        public override void ReadCurrentValueFromGameOptions() {
            int index = 0;
            // Only whole tens, written as plain digits, can match an entry.
            int value = GameOptionsController.Instance.GetSoundVolume();
            foreach (string val in this.availableValueList) {
                // For example, a stored volume of 40 matches index 4 after four misses. A volume
                // of 45 leaves the selection unchanged.
                if (val.Equals(value.ToString())) {
                    currentIndex = index;
                    currentValue = availableValueList[currentIndex];
                    break;
                }
                index = (index + 1);
            }
        }
        
        protected override void Back() {
            if (Gui.TitleScrn.IsShow()) {
                Gui.TitleScrn.videoAudioOptionsMenu.Hide();
                Gui.TitleScrn.optionsMenu.Show();
            }
            // This is not an else branch, so both screens are handled if both report shown.
            if (Gui.GamePauseScrn.IsShow()) {
                Gui.GamePauseScrn.optionsMenu.DeselectButtons(null);
                Gui.GamePauseScrn.HideOptions();
            }
        }
        
        public override void UpdateLabel() {
            this.SetNewLabel(this.currentValue.ToUpper());
        }
    }
}
