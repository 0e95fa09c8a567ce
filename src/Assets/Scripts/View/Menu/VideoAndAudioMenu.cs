/*
 * Options screen with six setting rows, each paired with a value-picker submenu built on the same
 * scene object, plus a Back row. Selecting a row gives input to its submenu and selects that
 * submenu's buttons. The submenus hold the values and re-read them from the stored options on
 * every show. Back hides this screen and shows the options menu again. CreateButtons also starts
 * the advance and back input sign animations found under Menu/InfoSigns.
 */
using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.InputButton;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using System;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    public class VideoAndAudioMenu : MenuContext
    {
        /// <summary>
        /// One field per picker, kept so each row handler can route input to it; all six are also
        /// in _submenuList, which OnShow walks.
        /// </summary>
        private SubmenuContext video;
        private SubmenuContext videoFullscreen;
        private SubmenuContext music;
        private SubmenuContext sound;
        private SubmenuContext voiceover;
        private SubmenuContext drmFreeAudio;

        public override void PreInit()
        {
            SetBundlPrefab("menu", "VideoAudioOptions");
        }

        protected override void OnShow()
        {
            Debug.Log("VideoAndAudioMenu::OnShow");
            // Buttons must exist before the loop below, because CreateButtons is what fills
            // _submenuList.
            if (!buttonsCreated)
            {
                CreateButtons();
            }
            // Values are reloaded on every show, so each picker shows the stored setting rather
            // than the last value picked here.
            foreach (SubmenuContext submenuContext in _submenuList)
            {
                submenuContext.ReadCurrentValueFromGameOptions();
            }
            // Takes input, refreshes the rows, then puts the selection on the first active row.
            MenuInputManager.Instance.SetMenuContext(this);
            UpdateMenu(false);
            SelectFirstActive(null);
        }

        /// <summary>
        /// Row order matches objects 0 to 6: resolution, fullscreen, music, audio options,
        /// voiceover, the drm-free picker labelled youtuber mode, then Back. This method does not
        /// call UpdateMenu; OnShow does so right after it.
        /// </summary>
        protected override void CreateButtons()
        {
            video = new VideoResolutionSubmenu(_menuButtonsGO[0]);
            _submenuList.Add(video);
            
            // Submenu rows use the second callback slot; only Back uses the first.
            var resolutionButton = new GestureButton(_menuButtonsGO[0], null, OnClickResolution, null, null, null);
            resolutionButton.SetLabel(Lang.Transl("RESOLUTION").ToUpper());
            resolutionButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(resolutionButton);

            videoFullscreen = new VideoFullscreenSubmenu(_menuButtonsGO[1]);
            _submenuList.Add(videoFullscreen);

            var fullscreenButton = new GestureButton(_menuButtonsGO[1], null, OnClickFullscreen, null, null, null);
            fullscreenButton.SetLabel(Lang.Transl("FULLSCREEN").ToUpper());
            fullscreenButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(fullscreenButton);

            music = new MusicSubmenu(_menuButtonsGO[2]);
            _submenuList.Add(music);

            var musicButton = new GestureButton(_menuButtonsGO[2], null, OnClickMusicOption, null, null, null);
            musicButton.SetLabel(Lang.Transl("Music").ToUpper());
            musicButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(musicButton);

            sound = new SoundSubmenu(_menuButtonsGO[3]);
            _submenuList.Add(sound);

            var soundButton = new GestureButton(_menuButtonsGO[3], null, OnClickSoundOption, null, null, null);
            soundButton.SetLabel(Lang.Transl("Audio Options").ToUpper());
            soundButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(soundButton);

            voiceover = new VoiceoverSubmenu(_menuButtonsGO[4]);
            _submenuList.Add(voiceover);

            var voiceoverButton = new GestureButton(_menuButtonsGO[4], null, OnClickVoiceover, null, null, null);
            voiceoverButton.SetLabel(Lang.Transl("Voiceover").ToUpper());
            voiceoverButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(voiceoverButton);

            drmFreeAudio = new DrmFreeSubmenu(_menuButtonsGO[5]);
            _submenuList.Add(drmFreeAudio);
            
            var drmFreeButton = new GestureButton(_menuButtonsGO[5], null, OnClickDrmFreeAudio, null, null, null);
            drmFreeButton.SetLabel(Lang.Transl("youtuber mode").ToUpper());
            drmFreeButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(drmFreeButton);

            var backButton = new GestureButton(_menuButtonsGO[6], OnClickBack, null, null, null, null);
            backButton.SetLabel(Lang.Transl("Back").ToUpper());
            backButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(backButton);
            // Back is both the last row and the menu's back button.
            _backButton = backButton;


            // The signs are found by child names: Menu, InfoSigns, InfoSignSelect or InfoSignBack,
            // then UObjSign. These names must match the prefab hierarchy.
            GameObject menu = GOManager.GetChildByName(_clip, "Menu");
            GameObject signs = GOManager.GetChildByName(menu, "InfoSigns");
            GameObject signGo = GOManager.GetChildByName(signs, "InfoSignSelect");
            tk2dSpriteAnimator signAnimator = GOManager.GetChildByName(signGo, "UObjSign").GetComponent<tk2dSpriteAnimator>();
            // The sign plays whichever advance button InputButtonSignController reports, and it is
            // set only here, when the buttons are built.
            signAnimator.Play(InputButtonSignController.Instance.GetAdvanceButton());
            GameObject backSignGo = GOManager.GetChildByName(signs, "InfoSignBack");
            tk2dSpriteAnimator backSignAnimator = GOManager.GetChildByName(backSignGo, "UObjSign").GetComponent<tk2dSpriteAnimator>();
            backSignAnimator.Play(InputButtonSignController.Instance.GetBackButton());
            // Each submenu gets SelectButtons once at build time, not only when its row is chosen.
            _submenuList.ForEach(delegate(SubmenuContext e)
            {
                e.SelectButtons();
            });
            buttonsCreated = true;
        }

        private void OnClickControls()
        {
            // The controls menu is shown before the options menu is hidden.
            Gui.TitleScrn.controlsMenu.Show();
            Gui.TitleScrn.optionsMenu.Hide();
        }

        private void OnClickGameOptions()
        {
        }

        private void OnClickVideoOptions()
        {
        }

        private void OnClickAudioOptions()
        {
        }

        private void OnClickTwitchConfig()
        {
            Gui.TitleScrn.twitchConfigPopup.Show();
        }

        private void OnClickCredits()
        {
            Gui.TitleScrn.creditsMenu.Show();
            Gui.TitleScrn.optionsMenu.Hide();
        }

        private void OnClickBack()
        {
            // OnHide is not overridden in this class, so hiding this screen does not itself hand
            // back menu input.
            Gui.TitleScrn.videoAudioOptionsMenu.Hide();
            Gui.TitleScrn.optionsMenu.Show();
        }

        private void DeselectButtons()
        {
            _submenuList.ForEach(delegate(SubmenuContext e)
            {
                e.DeselectButtons();
            });
        }

        private void OnClickResolution()
        {
            // Input goes to the resolution picker first, then its buttons are selected; the other
            // five row handlers follow the same order with their own picker.
            MenuInputManager.Instance.SetSubmenuContext(video);
            video.SelectButtons();
        }

        private void OnClickFullscreen()
        {
            MenuInputManager.Instance.SetSubmenuContext(videoFullscreen);
            videoFullscreen.SelectButtons();
        }

        private void OnClickMusicOption()
        {
            MenuInputManager.Instance.SetSubmenuContext(music);
            music.SelectButtons();
        }

        private void OnClickSoundOption()
        {
            MenuInputManager.Instance.SetSubmenuContext(sound);
            sound.SelectButtons();
        }

        private void OnClickVoiceover()
        {
            MenuInputManager.Instance.SetSubmenuContext(voiceover);
            voiceover.SelectButtons();
        }

        private void OnClickDrmFreeAudio()
        {
            MenuInputManager.Instance.SetSubmenuContext(drmFreeAudio);
            drmFreeAudio.SelectButtons();
        }
    }
}
