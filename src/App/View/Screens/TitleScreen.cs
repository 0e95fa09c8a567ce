/*
 * Builds the title screen from its bundle prefab and creates every page and popup once in
 * InitChilds. The menu keys follow MenuInputManager's single context. ShowTitleMenu hands the
 * context to the title menu, and the multiplayer page takes it while open. The options and
 * achievements pages are shown without changing it here. Each Show method hides the title menu
 * first. Each Hide method returns through ShowTitleMenu, which also refreshes the save buttons and
 * selects the first active button.
 */
using System;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.View.Menu;
using Assets.Scripts.View.Windows;

namespace App.View.Screens
{
    /// <summary>
    /// The title screen: the animated backdrop, the title menu, the option pages and the popups
    /// opened from them. Showing it gives the menu keys to the title menu.
    /// </summary>
    public class TitleScreen : ScreenComponent
    {
        public TitleScreenMenu titleScreenMenu;
        public TitleScreenQuitPopUp quitPopUp;
        public RewriteSaveGamePopUp rewriteSaveGamePopUp;
        public MultiplayerMenu multiplayerMenu;
        public OptionsMenu optionsMenu;
        public VideoAndAudioMenu videoAudioOptionsMenu;
        public LanguagesMenu languagesMenu;
        public ChangeLanguagePopUp changeLanguagePopUp;
        public ControlsOptionsMenu gameControlsOptions;
        /// <summary>
        /// Credits and cutscenes share the OptionsPageMenu type and differ only in the name pair
        /// they are created with.
        /// </summary>
        public OptionsPageMenu creditsMenu;
        public OptionsPageMenu cutsceneMenu;
        public AchievementsMenu achievementsMenu;
        public TwitchConfigPopUp twitchConfigPopup;

        public TitleScreen() : base(string.Empty)
        {
        }

        /// <summary>
        /// The controls page, as the video and audio page names it.
        /// </summary>
        public ControlsOptionsMenu controlsMenu
        {
            get { return gameControlsOptions; }
        }

        public override void PreInit()
        {
            SetBundlPrefab("screen", "TitleScreen");
        }

        protected override void InitChilds()
        {
            titleScreenMenu = Add(new TitleScreenMenu());
            quitPopUp = Add(new TitleScreenQuitPopUp());
            rewriteSaveGamePopUp = Add(new RewriteSaveGamePopUp());
            multiplayerMenu = Add(new MultiplayerMenu());
            optionsMenu = Add(new OptionsMenu());
            videoAudioOptionsMenu = Add(new VideoAndAudioMenu());
            languagesMenu = Add(new LanguagesMenu());
            changeLanguagePopUp = Add(new ChangeLanguagePopUp());
            gameControlsOptions = Add(new ControlsOptionsMenu());
            creditsMenu = Add(new OptionsPageMenu("CreditsMenu", "Credits"));
            cutsceneMenu = Add(new OptionsPageMenu("CutscenesMenu", "Cutscenes"));
            achievementsMenu = Add(new AchievementsMenu());
            twitchConfigPopup = Add(new TwitchConfigPopUp());
        }

        private T Add<T>(T component) where T : VisualComponent
        {
            // Init runs before the component is parented under this screen's object.
            component.Init();
            component.SetParent(_clip);
            return component;
        }

        protected override void OnShow()
        {
            ShowTitleMenu();
        }

        private void ShowTitleMenu()
        {
            titleScreenMenu.Show();
            // Runs on every return to the title menu, not only when the screen first shows.
            titleScreenMenu.UpdateSaveButtons();
            // The context is set before SelectFirstActive, so the title menu owns the keys once a
            // button is selected.
            MenuInputManager.Instance.SetMenuContext(titleScreenMenu);
            titleScreenMenu.SelectFirstActive();
        }

        public void ShowOptions()
        {
            titleScreenMenu.Hide();
            optionsMenu.Show();
            // Unlike ShowMultiplayerMenu, this does not change the menu context.
            optionsMenu.SelectFirstActive();
        }

        /// <summary>
        /// Closes the options and gives the keys back to the title menu.
        /// </summary>
        public void HideOptions()
        {
            optionsMenu.Hide();
            ShowTitleMenu();
        }

        public void ShowMultiplayerMenu()
        {
            titleScreenMenu.Hide();
            multiplayerMenu.Show();
            // The multiplayer page takes the keys, and no first button is selected here.
            MenuInputManager.Instance.SetMenuContext(multiplayerMenu);
        }

        public void HideMultiplayerMenu()
        {
            multiplayerMenu.Hide();
            ShowTitleMenu();
        }

        /// <summary>
        /// Back to the title menu, where Continue offers the campaigns.
        /// </summary>
        public void ShowContinueMenu()
        {
            // No other page is hidden here; only the title menu is shown again.
            ShowTitleMenu();
        }

        public void ShowAchievements()
        {
            titleScreenMenu.Hide();
            // The menu context is left unchanged.
            achievementsMenu.Show();
        }
    }
}
