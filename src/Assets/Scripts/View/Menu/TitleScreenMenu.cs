/*
 * Builds the title screen's main menu and sends each choice to a screen, a popup or the save and
 * new-game flow. CreateButtons wraps scene objects in GestureButtons, but the list order differs
 * from the object order: list slots 1 and 2 hold the Classic and add-on rows, which live at
 * objects 6 and 7, and list slot 4 is Local coop. Continue opens that two-row campaign choice. The
 * campaign rows and co-op go on to the board screen, while Workshop, Options, New game and the
 * quit popup close the choice again through HideButton. The flag _campaignChoiceOpen is shared by
 * these handlers and by OnClickQuit, which reads it to decide whether Quit only closes the choice
 * or opens the quit popup.
 */
using App.Core.ButtonsManager;
using App.View;
using App.View.Interface;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.SaveGame;
using Assets.Scripts.Controllers.InputButton;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.Core.TaskManager;
using System;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// Title screen root menu. Slots 6 and 7 (classic campaign and add-on) form a sub-choice that
    /// is shown only while _campaignChoiceOpen is true, and Quit collapses that choice before it quits.
    /// </summary>
    public class TitleScreenMenu : MenuContext
    {
        /// <summary>
        /// Steam app id of the add-on. OnClickDLC2 passes it to the installed-DLC check and builds
        /// from it the store page that the overlay opens when that check fails.
        /// </summary>
        private const uint DlcAppId = 554791u;

        public override void PreInit()
        {
            SetBundlPrefab("menu", "TitleScreenMenu");
        }

        /// <summary>
        /// Runs once per instance, from OnShow, guarded by buttonsCreated. Rows are added to
        /// _menuButtons in this order: Continue, Classic, add-on, New game, Local coop, Workshop,
        /// Options, Quit. The list indexes used elsewhere (0, 1, 2, 4) depend on this order.
        /// </summary>
        protected override void CreateButtons()
        {
            var continueButton = new GestureButton(_menuButtonsGO[0], OnClickContinue, null, null, null, null);
            continueButton.SetLabel(Lang.Transl("Continue").ToUpper());
            _menuButtons.Add(continueButton);

            // The flag starts true, so until HideButton runs, OnClickQuit checks whether the
            // objects at 6 and 7 are active before it opens the quit popup.
            _campaignChoiceOpen = true;
            var mainCampaign = new GestureButton(_menuButtonsGO[6], OnClickMainCampaign, null, null, null, null);
            mainCampaign.SetLabel(Lang.Transl("Classic").ToUpper());
            mainCampaign.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(mainCampaign);

            var DLC2 = new GestureButton(_menuButtonsGO[7], OnClickDLC2, null, null, null, null);
            DLC2.SetLabel(Lang.Transl("High crimes (DLC)").ToUpper());
            DLC2.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(DLC2);

            var newGameButton = new GestureButton(_menuButtonsGO[1], OnClickStart, null, null, null, null);
            newGameButton.SetLabel(Lang.Transl("New game").ToUpper());
            newGameButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(newGameButton);

            var multiplayerButton = new GestureButton(_menuButtonsGO[2], OnClickMultiplayer, null, null, null, null);
            multiplayerButton.SetLabel(Lang.Transl("Local coop").ToUpper());
            _menuButtons.Add(multiplayerButton);

            var workshopButton = new GestureButton(_menuButtonsGO[3], OnClickWorkshop, null, null, null, null);
            // With IsGOG set, the same row is labelled Achievements, and OnClickWorkshop then
            // opens the achievements view instead of the workshop.
            workshopButton.SetLabel((!GameOptionsController.Instance.IsGOG) ? Lang.Transl("Workshop").ToUpper() : Lang.Transl("Achievements").ToUpper());
            workshopButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(workshopButton);

            var optionsButton = new GestureButton(_menuButtonsGO[4], OnClickOptions, null, null, null, null);
            optionsButton.SetLabel(Lang.Transl("Options").ToUpper());
            optionsButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(optionsButton);

            var quitButton = new GestureButton(_menuButtonsGO[5], OnClickQuit, null, null, null, null);
            quitButton.SetLabel(Lang.Transl("Quit").ToUpper());
            quitButton.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
            _menuButtons.Add(quitButton);
            // Quit also serves as the menu's back button, so backing out of the title menu runs
            // OnClickQuit and its choice-closing check.
            _backButton = quitButton;
            buttonsCreated = true;
            UpdateMenu(false);
        }

        /// <summary>
        /// Continue is enabled only when a save exists and the first level is open in it; the same
        /// test gates local co-op. The title screen decides them each time it shows the menu, as a
        /// new game makes the save while the menu stays.
        /// </summary>
        public void UpdateSaveButtons()
        {
            // Both checks must pass, and && skips the second call when no save data exists. A save
            // in which the first level is not open still counts as no save. Example: on a fresh
            // install this is false, so Continue and co-op are disabled and greyed with the NA
            // colours.
            var saved = SaveGameController.Instance.SaveGameDataExists() && SaveGameController.Instance.GetSaveGameData().IsLevelOpen(LevelManager.Levels.Lvl01);
            // List index 4 is Local coop, not the object at index 4; see the order in
            // CreateButtons.
            foreach (var button in new[] { _menuButtons[0], _menuButtons[4] })
            {
                button.SetActivate(saved);
                if (saved)
                {
                    button.SetLabelColors(Gui.GuiTextGreen, Gui.GuiTextBlue);
                }
                else
                {
                    button.SetLabelColors(Gui.GuiTextNA, Gui.GuiTextNABG);
                }
            }
        }

        /// <summary>
        /// Picks the main content for the board screen before showing it, takes input away from
        /// this menu by clearing the menu context, then hides the campaign choice.
        /// </summary>
        private void OnClickMainCampaign()
        {
            BoardSceeen.currentContent = BoardSceeen.BoardScreenContentE.MainContent;
            Gui.ShowScreen(Gui.ScreenType.BoardSceeen, null, true, false, false);
            MenuInputManager.Instance.SetMenuContext(null);
            HideButton();
        }

        private void OnClickDLC2()
        {
            if (!GameOptionsController.Instance.IsGOG)
            {
                // Without an initialized Steam client the add-on counts as not installed. The
                // player is then sent to its store page in the overlay instead of the board
                // screen.
                if (!SteamManager.Initialized || (SteamManager.Initialized && !Steamworks.SteamApps.BIsDlcInstalled(new Steamworks.AppId_t(DlcAppId))))
                {
                    string url = "http://store.steampowered.com/app/" + DlcAppId.ToString();
                    Steamworks.SteamFriends.ActivateGameOverlayToWebPage(url);
                }
                else
                {
                    // Same path as OnClickMainCampaign, only with the add-on content selected.
                    BoardSceeen.currentContent = BoardSceeen.BoardScreenContentE.DLC2;
                    Gui.ShowScreen(Gui.ScreenType.BoardSceeen, null, true, false, false);
                    MenuInputManager.Instance.SetMenuContext(null);
                    HideButton();
                }
            }
            else
            {
                // With IsGOG set there is no ownership check in this method, and the add-on
                // content opens directly.
                BoardSceeen.currentContent = BoardSceeen.BoardScreenContentE.DLC2;
                Gui.ShowScreen(Gui.ScreenType.BoardSceeen, null, true, false, false);
                MenuInputManager.Instance.SetMenuContext(null);
                HideButton();
            }
        }

        private void OnClickMultiplayer()
        {
            // Local co-op reuses the main content board; the game type set here is what separates
            // it from the single-player type that Continue sets.
            GameController.Instance.GameType = GameController.GameTypeE.LocalCoop;
            BoardSceeen.currentContent = BoardSceeen.BoardScreenContentE.MainContent;
            Gui.ShowScreen(Gui.ScreenType.BoardSceeen, null, true, false, false);
            MenuInputManager.Instance.SetMenuContext(null);
        }

        private void OnClickDLC()
        {
            Gui.TitleScrn.ShowContinueMenu();
        }

        protected override void OnShow()
        {
            if (!buttonsCreated)
            {
                CreateButtons();
            }
            // Every show resets the stored player count to 1 and saves prefs at once.
            PlayerPrefs.SetInt("playersCount", 1);
            PlayerPrefs.Save();

            // The selection goes back to the first row with no remembered pad indexes, so each
            // visit starts on Continue.
            activePadButtonIndexes.Clear();
            activeButtonIndex = 0;
        }

        /// <summary>
        /// Hides the two campaign rows by their scene objects (objects 6 and 7, list slots 1 and 2)
        /// and clears the flag, so the next Quit opens the quit popup.
        /// </summary>
        public void HideButton()
        {
            _menuButtonsGO[6].SetActive(false);
            _menuButtonsGO[7].SetActive(false);
            _campaignChoiceOpen = false;
        }

        private void OnClickContinue()
        {
            // Continue does not start play directly. It reveals the Classic and add-on rows, and
            // if the cursor still sits on Continue (index 0), it moves the cursor down so that a
            // campaign row is selected.
            GameController.Instance.GameType = GameController.GameTypeE.SinglePlayer;
            if (!GameOptionsController.Instance.IsGOG)
            {
                _menuButtons[1].SetVisible(true);
                _menuButtons[2].SetVisible(true);
                _campaignChoiceOpen = true;
                if (activeButtonIndex == 0)
                {
                    SelectNextButton(null);
                }
            }
            else if (Controllers.Game.AchievementController.AchievementController.Instance.gogStatsAndAchievements.HasDLC2())
            {
                // Reached with IsGOG set when the add-on is owned; the choice opens just as in the
                // branch above.
                _menuButtons[1].SetVisible(true);
                _menuButtons[2].SetVisible(true);
                _campaignChoiceOpen = true;
                if (activeButtonIndex == 0)
                {
                    SelectNextButton(null);
                }
            }
            else
            {
                // With nothing to choose, the board screen opens at once. It uses whatever
                // BoardSceeen.currentContent already holds, with the single-player type set above.
                Gui.ShowScreen(Gui.ScreenType.BoardSceeen, null, true, false, false);
                MenuInputManager.Instance.SetMenuContext(null);
            }
        }

        private void OnClickStart()
        {
            // The save check and the start of the new game are handled by GameStartController;
            // this menu only closes the campaign choice afterwards.
            GameStartController.Instance.CheckSavegameAndStartNewGame();
            HideButton();
        }

        private void OnClickOptions()
        {
            Gui.TitleScrn.ShowOptions();
            HideButton();
        }

        private void OnClickWorkshop()
        {
            // Input is taken from this menu before either branch, so neither the queued workshop
            // screen nor the achievements view starts with the title menu context active.
            MenuInputManager.Instance.SetMenuContext(null);
            if (!GameOptionsController.Instance.IsGOG)
            {
                // The server shadow is shown at once. Only after a pause of 20 in the executor's
                // units is the workshop screen requested, so the shadow is already up when that
                // request is made.
                TaskExecutor taskExecutor = new TaskExecutor();
                taskExecutor.AddInstantTask(new TaskAction(Gui.Shadow.ShowServerShadow), false);
                taskExecutor.Pause(20);
                taskExecutor.AddInstantTask(new TaskAction(delegate
                {
                    Gui.ShowScreen(Gui.ScreenType.WorkshopMainScreen, null, false, false, false);
                }), false);
            }
            else
            {
                Gui.TitleScrn.ShowAchievements();
            }
            HideButton();
        }

        private void OnClickQuit()
        {
            // Both rows must also be active in the hierarchy, because the flag alone is not
            // enough: CreateButtons sets it true without showing the rows. Only when all three
            // hold does Quit stay on this menu, moving the selection to the first active row.
            if (_campaignChoiceOpen && _menuButtonsGO[6].activeInHierarchy && _menuButtonsGO[7].activeInHierarchy)
            {
                DisableButton();
                SelectFirstActive(null);
            }
            else
            {
                // Otherwise the quit popup opens and the campaign rows are hidden, so they are
                // already gone if the popup is cancelled.
                Gui.TitleScrn.quitPopUp.Show();
                HideButton();
            }
        }
    }
}
