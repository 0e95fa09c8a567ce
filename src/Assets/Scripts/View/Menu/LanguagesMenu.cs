/*
 * Language picker whose first twelve button objects become eleven language buttons and a back
 * button. Picking a language hides the menu, shows the change-language pop-up and stores an action
 * that only writes the language when SaveAction is called. ResetSaveAction drops that action.
 * OnShow builds the buttons if needed, makes this the input manager's menu context, highlights the
 * first selectable button and refreshes which button objects are shown. Back hides this menu and
 * shows the title screen's options menu.
 */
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

    public class LanguagesMenu : MenuContext
    {
        /// <summary>
        /// Null until a language is picked, and again after ResetSaveAction.
        /// </summary>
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
            // The base InitChilds already calls CreateButtons and sets this flag, so this guard
            // keeps a second set of buttons from being appended.
            if (!this.buttonsCreated)
            {
                this.CreateButtons();
            }
            MenuInputManager.Instance.SetMenuContext(this);
            // A null player makes SelectFirstActive use the input manager's main player.
            this.SelectFirstActive(null);
            this.UpdateMenu(false);
        }

        protected override void CreateButtons()
        {

            // Each button uses the object at the same list index, and the order of the Add calls
            // is the order navigation walks.
            GestureButton enButton = new GestureButton(this._menuButtonsGO[0], () =>
            {
                this.SelectLanguage("en");
            });

            enButton.SetLabel(Lang.Transl("en").ToUpper());
            enButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(enButton);

            GestureButton ruButton = new GestureButton(this._menuButtonsGO[1], () =>
            {
                SelectLanguage("ru");
            });

            ruButton.SetLabel(Lang.Transl("ru").ToUpper());
            ruButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(ruButton);

            GestureButton deButton = new GestureButton(this._menuButtonsGO[2], () =>
            {
                SelectLanguage("de");
            });

            deButton.SetLabel(Lang.Transl("de").ToUpper());
            deButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(deButton);

            GestureButton roButton = new GestureButton(this._menuButtonsGO[3], () =>
            {
                SelectLanguage("ro");
            });

            roButton.SetLabel(Lang.Transl("ro").ToUpper());
            roButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(roButton);

            GestureButton esButton = new GestureButton(this._menuButtonsGO[4], () =>
            {
                SelectLanguage("es");
            });

            esButton.SetLabel(Lang.Transl("es").ToUpper());
            esButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(esButton);

            GestureButton frButton = new GestureButton(this._menuButtonsGO[5], () =>
            {
                SelectLanguage("fr");
            });

            frButton.SetLabel(Lang.Transl("fr").ToUpper());
            frButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(frButton);

            GestureButton uaButton = new GestureButton(this._menuButtonsGO[6], () =>
            {
                SelectLanguage("ua");
            });

            uaButton.SetLabel(Lang.Transl("ua").ToUpper());
            uaButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(uaButton);

            GestureButton jpButton = new GestureButton(this._menuButtonsGO[7], () =>
            {
                SelectLanguage("jp");
            });

            jpButton.SetLabel(Lang.Transl("jp").ToUpper());
            jpButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(jpButton);

            GestureButton ptBrButton = new GestureButton(this._menuButtonsGO[8], () =>
            {
                // The code stored and the translation key differ here: "ptbr" is saved but "Pt-Br"
                // is translated. The same holds for the next two buttons.
                SelectLanguage("ptbr");
            });

            ptBrButton.SetLabel(Lang.Transl("Pt-Br").ToUpper());
            ptBrButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(ptBrButton);

            GestureButton smChButton = new GestureButton(this._menuButtonsGO[9], () =>
            {
                SelectLanguage("smch");
            });

            smChButton.SetLabel(Lang.Transl("Sm-Ch").ToUpper());
            smChButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(smChButton);

            GestureButton trButton = new GestureButton(this._menuButtonsGO[10], () =>
            {
                SelectLanguage("tr");
            });

            trButton.SetLabel(Lang.Transl("Tr").ToUpper());
            trButton.SetLabelColors(GuiTextGreen, GuiTextBlue);
            this._menuButtons.Add(trButton);

            // Back is the twelfth button object, index 11, and is also kept in _backButton for
            // GetBackButton.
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

        /// <summary>
        /// Clears only the submenus, not this menu's own buttons. Methods of the base class still
        /// call the inherited DeselectButtons.
        /// </summary>
        private void DeselectButtons()
        {
            this._submenuList.ForEach(e => e.DeselectButtons());
        }

        private void SelectLanguage(string lang)
        {
            Hide();
            TitleScrn.changeLanguagePopUp.Show();
            // The closure captures lang. Nothing in game options changes until SaveAction runs it.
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
        /// Does nothing if no language was picked or if ResetSaveAction ran after the pick.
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
