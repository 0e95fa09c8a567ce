/*
 * Shows the splash menu and queues SkipSplashScreen on a TaskExecutor after a pause of
 * DurationFrames. The same method also serves an early skip. Its IsShow guard turns the second
 * call into a no-op, so the timer and a skip cannot both switch screens.
 */
using Assets.Scripts.Core.TaskManager;
using Assets.Scripts.View.Menu;

namespace App.View.Screens
{
    /// <summary>
    /// The studio splash. It ends after a few seconds or on the forward input, then opens the
    /// screen that the loader was asked for.
    /// </summary>
    public class SplashScreen : ScreenComponent
    {
        private const int DurationFrames = 180;
        private SplashScreenMenu _menu;
        private TaskExecutor _timer;

        public SplashScreen() : base(string.Empty)
        {
        }

        public override void PreInit()
        {
            SetBundlPrefab("screen", "SplashScreen");
        }

        protected override void InitChilds()
        {
            _menu = new SplashScreenMenu();
            _menu.Init();
            _menu.SetParent(_clip);
        }

        protected override void OnShow()
        {
            _menu.Show();
            _timer = new TaskExecutor();
            _timer.Pause(DurationFrames);
            // The pause is queued before the task, so the automatic skip runs only after the pause
            // has elapsed.
            _timer.AddInstantTask(new TaskAction(SkipSplashScreen));
        }

        public void SkipSplashScreen()
        {
            if (!IsShow())
                return;
            _timer.Destruct();
            _menu.Hide();
            Hide();
            // The next screen is the Workshop main screen only when the loader action is
            // OpenWorkshopMainScreen; any other action goes to the title screen.
            if (AppLoaderMainMenu.appLoaderAction == AppLoaderMainMenu.AppLoaderAction.OpenWorkshopMainScreen)
                ShowScreen(ScreenType.WorkshopMainScreen, null, false, false, false);
            else
                TitleScrn.Show();
        }
    }
}
