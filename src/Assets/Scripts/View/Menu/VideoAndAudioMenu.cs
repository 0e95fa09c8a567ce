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
    /// <summary>
    /// Video and audio options. Rows 0 to 5 each pair a label button with a value submenu on the
    /// same object; row 6 is Back.
    /// </summary>
    public class VideoAndAudioMenu : MenuContext
    {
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
            if (!buttonsCreated)
            {
                CreateButtons();
            }
            // Values are read again on every show, so changes made elsewhere while the menu was
            // hidden appear here.
            foreach (SubmenuContext submenuContext in _submenuList)
            {
                submenuContext.ReadCurrentValueFromGameOptions();
            }
            // The context is set before UpdateMenu and the selection, so the first selected row
            // gets input.
            MenuInputManager.Instance.SetMenuContext(this);
            UpdateMenu(false);
            SelectFirstActive(null);
        }

        protected override void CreateButtons()
        {
            video = new VideoResolutionSubmenu(_menuButtonsGO[0]);
            _submenuList.Add(video);
            
            // The row handler uses the second callback slot; clicking a row does nothing, and that
            // gesture hands input to its submenu.
            var gestureButton = new GestureButton(_menuButtonsGO[0], null, OnClickResolution, null, null, null);
            gestureButton.SetLabel(Lang.Transl("RESOLUTION").ToUpper());
            gestureButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(gestureButton);

            videoFullscreen = new VideoFullscreenSubmenu(_menuButtonsGO[1]);
            _submenuList.Add(videoFullscreen);

            var gestureButton2 = new GestureButton(_menuButtonsGO[1], null, OnClickFullscreen, null, null, null);
            gestureButton2.SetLabel(Lang.Transl("FULLSCREEN").ToUpper());
            gestureButton2.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(gestureButton2);

            music = new MusicSubmenu(_menuButtonsGO[2]);
            _submenuList.Add(music);

            var gestureButton3 = new GestureButton(_menuButtonsGO[2], null, OnClickMusicOption, null, null, null);
            gestureButton3.SetLabel(Lang.Transl("Music").ToUpper());
            gestureButton3.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(gestureButton3);

            sound = new SoundSubmenu(_menuButtonsGO[3]);
            _submenuList.Add(sound);

            var gestureButton4 = new GestureButton(_menuButtonsGO[3], null, OnClickSoundOption, null, null, null);
            gestureButton4.SetLabel(Lang.Transl("Audio Options").ToUpper());
            gestureButton4.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(gestureButton4);

            voiceover = new VoiceoverSubmenu(_menuButtonsGO[4]);
            _submenuList.Add(voiceover);

            var gestureButton5 = new GestureButton(_menuButtonsGO[4], null, OnClickVoiceover, null, null, null);
            gestureButton5.SetLabel(Lang.Transl("Voiceover").ToUpper());
            gestureButton5.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(gestureButton5);

            drmFreeAudio = new DrmFreeSubmenu(_menuButtonsGO[5]);
            _submenuList.Add(drmFreeAudio);
            
            var gestureButton6 = new GestureButton(_menuButtonsGO[5], null, OnClickDrmFreeAudio, null, null, null);
            gestureButton6.SetLabel(Lang.Transl("youtuber mode").ToUpper());
            gestureButton6.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(gestureButton6);

            var gestureButton7 = new GestureButton(_menuButtonsGO[6], OnClickBack, null, null, null, null);
            gestureButton7.SetLabel(Lang.Transl("Back").ToUpper());
            gestureButton7.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(gestureButton7);
            _backButton = gestureButton7;


            // The advance and back sign icons are looked up by child name, so renaming Menu,
            // InfoSigns, InfoSignSelect, InfoSignBack or UObjSign in the prefab breaks this
            // lookup.
            GameObject child = GOManager.GetChildByName(_clip, "Menu");
            GameObject child2 = GOManager.GetChildByName(child, "InfoSigns");
            GameObject child3 = GOManager.GetChildByName(child2, "InfoSignSelect");
            tk2dSpriteAnimator component = GOManager.GetChildByName(child3, "UObjSign").GetComponent<tk2dSpriteAnimator>();
            component.Play(InputButtonSignController.Instance.GetAdvanceButton());
            GameObject child4 = GOManager.GetChildByName(child2, "InfoSignBack");
            tk2dSpriteAnimator component2 = GOManager.GetChildByName(child4, "UObjSign").GetComponent<tk2dSpriteAnimator>();
            component2.Play(InputButtonSignController.Instance.GetBackButton());
            // All submenu arrows start highlighted, so every row shows its value controls at once.
            _submenuList.ForEach(delegate(SubmenuContext e)
            {
                e.SelectButtons();
            });
            // Set last, so a failure in the lookups above makes the next show build everything
            // again and add the rows twice.
            buttonsCreated = true;
        }

        private void OnClickControls()
        {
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

        /// <summary>
        /// Hides this menu before showing options, so options takes input last.
        /// </summary>
        private void OnClickBack()
        {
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

        /// <summary>
        /// Each row handler hands input to its submenu first and then highlights that submenu's
        /// buttons.
        /// </summary>
        private void OnClickResolution()
        {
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
