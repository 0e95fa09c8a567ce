namespace Assets.Scripts.View.Menu
{
    using App.Core.ButtonsManager;
    using App.View;
    using App.View.Interface;
    using App.View.Screens;
    using Assets.Scripts.Controllers.Audio;
    using Assets.Scripts.Controllers.Engine;
    using Assets.Scripts.Controllers.Game;
    using Assets.Scripts.Core;
    using Assets.Scripts.Core.FrameManager;
    using Assets.Scripts.Core.GameObjectManager;
    using Assets.Scripts.Core.Localization;
    using System;
    using UnityEngine;

    /// <summary>
    /// Shows one button per language code. Choosing a language only opens a confirmation popup and
    /// arms a deferred save that SaveAction runs.
    /// </summary>
    public class LanguagesMenu : MenuContext
    {
        private Action saveAction;
        public LanguagesMenu() : base()
        {
        }

        public override void PreInit()
        {
            base.SetBundlPrefab("menu", "LanguagesMenu");
        }

        protected override void OnShow()
        {
            Debug.Log("LanguagesMenu::OnShow");
            // Buttons are built once and reused on later shows; buttonsCreated guards against
            // adding a duplicate set to _menuButtons.
            if (!this.buttonsCreated)
            {
                this.CreateButtons();
            }
            MenuInputManager.Instance.SetMenuContext(this);
            this.SelectFirstActive(null);
            this.UpdateMenu(false);
        }

        /// <summary>
        /// Button i is bound to _menuButtonsGO[i], so the prefab must provide at least twelve
        /// Button children: eleven languages, then Back at index 11.
        /// </summary>
        protected override void CreateButtons()
        {

            GestureButton lanB = new GestureButton(this._menuButtonsGO[0], () =>
            {
                this.SelectLanguage("en");
            });

            lanB.SetLabel(Lang.Transl("en").ToUpper());
            lanB.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB);

            GestureButton lanB2 = new GestureButton(this._menuButtonsGO[1], () =>
            {
                SelectLanguage("ru");
            });

            lanB2.SetLabel(Lang.Transl("ru").ToUpper());
            lanB2.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB2);

            GestureButton lanB3 = new GestureButton(this._menuButtonsGO[2], () =>
            {
                SelectLanguage("de");
            });

            lanB3.SetLabel(Lang.Transl("de").ToUpper());
            lanB3.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB3);

            GestureButton lanB4 = new GestureButton(this._menuButtonsGO[3], () =>
            {
                SelectLanguage("ro");
            });

            lanB4.SetLabel(Lang.Transl("ro").ToUpper());
            lanB4.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB4);

            GestureButton lanB5 = new GestureButton(this._menuButtonsGO[4], () =>
            {
                SelectLanguage("es");
            });

            lanB5.SetLabel(Lang.Transl("es").ToUpper());
            lanB5.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB5);

            GestureButton lanB6 = new GestureButton(this._menuButtonsGO[5], () =>
            {
                SelectLanguage("fr");
            });

            lanB6.SetLabel(Lang.Transl("fr").ToUpper());
            lanB6.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB6);

            GestureButton lanB7 = new GestureButton(this._menuButtonsGO[6], () =>
            {
                SelectLanguage("ua");
            });

            lanB7.SetLabel(Lang.Transl("ua").ToUpper());
            lanB7.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB7);

            GestureButton lanB8 = new GestureButton(this._menuButtonsGO[7], () =>
            {
                SelectLanguage("jp");
            });

            lanB8.SetLabel(Lang.Transl("jp").ToUpper());
            lanB8.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB8);

            GestureButton lanB9 = new GestureButton(this._menuButtonsGO[8], () =>
            {
                // The stored code and the label key differ here and for the next two buttons, so
                // the label text is not what is saved.
                SelectLanguage("ptbr");
            });

            lanB9.SetLabel(Lang.Transl("Pt-Br").ToUpper());
            lanB9.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB9);

            GestureButton lanB10 = new GestureButton(this._menuButtonsGO[9], () =>
            {
                SelectLanguage("smch");
            });

            lanB10.SetLabel(Lang.Transl("Sm-Ch").ToUpper());
            lanB10.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB10);

            GestureButton lanB11 = new GestureButton(this._menuButtonsGO[10], () =>
            {
                SelectLanguage("tr");
            });

            lanB11.SetLabel(Lang.Transl("Tr").ToUpper());
            lanB11.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(lanB11);

            // Back is kept in _backButton so callers can reach it through GetBackButton.
            GestureButton backButton = new GestureButton(_menuButtonsGO[11], OnClickBack);
            backButton.SetLabel(Lang.Transl("Back").ToUpper());
            backButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(backButton);
            this._backButton = backButton;
            this.buttonsCreated = true;
        }

        private void OnClickBack()
        {
            Hide();
            TitleScrn.optionsMenu.Show();
        }

        private void DeselectButtons()
        {
            this._submenuList.ForEach(e => e.DeselectButtons());
        }

        /// <summary>
        /// Nothing is saved here. The closure captures lang, and SaveAction applies it later.
        /// Picking another language replaces the pending action.
        /// </summary>
        private void SelectLanguage(string lang)
        {
            Hide();
            TitleScrn.changeLanguagePopUp.Show();
            // Unlike LanguageSubmenu.ApplyChanges, this action does not load a scene. It only
            // saves the option and clears both input contexts.
            saveAction = new Action(() =>
            {
                GameOptionsController.Instance.Language = lang;
                GameOptionsController.Instance.UpdateGameOptions();
                AppLoaderMainMenu.appLoaderAction = AppLoaderMainMenu.AppLoaderAction.OpenTitleMenu;
                MenuInputManager.Instance.SetSubmenuContext(null);
                MenuInputManager.Instance.SetMenuContext(null);
            });          
        }

        /// <summary>
        /// Does nothing if no language was picked, or after ResetSaveAction.
        /// </summary>
        public void SaveAction()
        {
            if (saveAction != null)
                saveAction();
        }

        public void ResetSaveAction()
        {
            saveAction = null;
        }
        
    }
}
