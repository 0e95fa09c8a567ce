/*
 * The title screen's options menu, with seven buttons bound in fixed order to prefab slots 0 to 6:
 * video and audio, controls, credits, language, a config popup, cutscenes and back. Most handlers
 * show a sibling menu on Gui.TitleScrn and hide optionsMenu, so only one of them is visible at a
 * time. The config popup and the cutscene menu are shown without hiding this menu. CreateButtons
 * also starts the sprite animations on two info signs, using the advance and back clip names from
 * InputButtonSignController. OnShow builds the buttons on the first show, registers the menu for
 * input and refreshes it.
 */
namespace Assets.Scripts.View.Menu {
    using System;
    using Assets.Scripts.Controllers.Game;
    using Assets.Scripts.Controllers.InputButton;
    using Assets.Scripts.Core;
    using Assets.Scripts.Core.GameObjectManager;
    using Assets.Scripts.Core.Localization;
    using App.Core.ButtonsManager;
    using App.View;
    using App.View.Interface;
    using UnityEngine;

    public class OptionsMenu : MenuContext {
        /// <summary>
        /// The submenu that OnClickAchievements hands input to.
        /// </summary>
        private SubmenuContext language;
        
        public OptionsMenu() : 
                base() {
        }
        
        public override void PreInit() {
            this.SetBundlPrefab("menu", "OptionsMenu");
        }
        
        protected override void OnShow() {
            Debug.Log("OptionsMenu::OnShow");
            // buttonsCreated is set only at the end of CreateButtons, so the buttons are built on
            // the first show only.
            if (!this.buttonsCreated) {
                this.CreateButtons();
            }
            // Here the input context is set before UpdateMenu refreshes the buttons.
            MenuInputManager.Instance.SetMenuContext(this);
            this.UpdateMenu(false);
        }
        
        /// <summary>
        /// Each _menuButtonsGO index must match the prefab's button order: slot 0 opens video and
        /// audio and slot 6 goes back. The prefab needs at least seven button objects.
        /// </summary>
        protected override void CreateButtons() {
            // video and audio button.
            GestureButton videoAudioButton = new GestureButton(this._menuButtonsGO[0], delegate {
                this.OnClickVideoAudioMenuResolution();
            }, null, null, null, null);
            videoAudioButton.SetLabel(Lang.Transl("video and audio").ToUpper());
            videoAudioButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(videoAudioButton);
            // controls button.
            GestureButton controlsButton = new GestureButton(this._menuButtonsGO[1], delegate {
                this.OnClickControls();
            }, null, null, null, null);
            controlsButton.SetLabel(Lang.Transl("Controls").ToUpper());
            controlsButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            this._menuButtons.Add(controlsButton);
            // credits button.
            GestureButton creditsButton = new GestureButton(this._menuButtonsGO[2], delegate {
                this.OnClickCredits();
            }, null, null, null, null);
            creditsButton.SetLabel(Lang.Transl("Credits").ToUpper());
            creditsButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            this._menuButtons.Add(creditsButton);
            // language button.
            GestureButton languageButton = new GestureButton(this._menuButtonsGO[3], delegate {
                this.OnSelectLanguages();
            }, null, null, null, null);
            languageButton.SetLabel(Lang.Transl("Language").ToUpper());
            languageButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            this._menuButtons.Add(languageButton);
            // twitch button.
            GestureButton twitchButton = new GestureButton(this._menuButtonsGO[4], delegate {
                this.OnClickTwitchConfig();
            }, null, null, null, null);
            twitchButton.SetLabel(Lang.Transl("Twitch config").ToUpper());
            twitchButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            this._menuButtons.Add(twitchButton);
            // cutscene button.
            GestureButton cutscenesButton = new GestureButton(this._menuButtonsGO[5], delegate {
                this.OnClickCutscenes();
            }, null, null, null, null);
            cutscenesButton.SetLabel(Lang.Transl("Cutscenes").ToUpper());
            cutscenesButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            this._menuButtons.Add(cutscenesButton);
            // back button.
            GestureButton backButton = new GestureButton(this._menuButtonsGO[6], delegate {
                this.OnClickBack();
            }, null, null, null, null);
            backButton.SetLabel(Lang.Transl("Back").ToUpper());
            backButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            this._menuButtons.Add(backButton);
            // The back button is also stored in _backButton.
            _backButton = backButton;
            // info signs.
            GameObject menu = GOManager.GetChildByName(_clip, "Menu");
            GameObject signs = GOManager.GetChildByName(menu, "InfoSigns");
            GameObject signGo = GOManager.GetChildByName(signs, "InfoSignSelect");
            tk2dSpriteAnimator signAnimator = GOManager.GetChildByName(signGo, "UObjSign").GetComponent<tk2dSpriteAnimator>();
            // The select sign plays the clip named by GetAdvanceButton, and the back sign below
            // plays the one named by GetBackButton.
            signAnimator.Play(InputButtonSignController.Instance.GetAdvanceButton());
            GameObject backSignGo = GOManager.GetChildByName(signs, "InfoSignBack");
            tk2dSpriteAnimator backSignAnimator = GOManager.GetChildByName(backSignGo, "UObjSign").GetComponent<tk2dSpriteAnimator>();
            backSignAnimator.Play(InputButtonSignController.Instance.GetBackButton());
            this.buttonsCreated = true;
        }
        
        private void OnClickControls() {
            // The target menu is shown before this one is hidden.
            Gui.TitleScrn.gameControlsOptions.Show();
            Gui.TitleScrn.optionsMenu.Hide();
        }
        
        private void OnClickGameOptions() {
        }
        
        private void OnClickVideoOptions() {
        }
        
        private void OnClickAudioOptions() {
        }
        
        /// <summary>
        /// Input moves to the language submenu, then SelectButtons highlights its arrows.
        /// </summary>
        private void OnClickAchievements() {
            MenuInputManager.Instance.SetSubmenuContext(this.language);
            this.language.SelectButtons();
        }
        
        private void OnClickTwitchConfig() {
            // Only the popup is shown, so the options menu stays open beneath it.
            Gui.TitleScrn.twitchConfigPopup.Show();
        }
        
        private void OnClickCutscenes() {
            Gui.TitleScrn.cutsceneMenu.Show();
        }
        
        private void OnClickCredits() {
            Gui.TitleScrn.creditsMenu.Show();
            Gui.TitleScrn.optionsMenu.Hide();
        }
        
        /// <summary>
        /// Every submenu is told to deselect before the title screen closes the options.
        /// </summary>
        private void OnClickBack() {
            this.DeselectButtons();
            Gui.TitleScrn.HideOptions();
        }
        
        private void OnSelectLanguages() {
            Gui.TitleScrn.languagesMenu.Show();
            Gui.TitleScrn.optionsMenu.Hide();
        }
        
        private void DeselectButtons() {
            // Iterates _submenuList from the base context and calls DeselectButtons on each
            // submenu.
            _submenuList.ForEach(delegate(SubmenuContext e) {
                e.DeselectButtons();
            });
        }
        
        private void OnClickVideoAudioMenuResolution() {
            Gui.TitleScrn.videoAudioOptionsMenu.Show();
            Gui.TitleScrn.optionsMenu.Hide();
        }
    }
}
