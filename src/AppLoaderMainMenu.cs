using App.View;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.FrameManager;
using UnityEngine;

/// <summary>
/// Starts the main menu scene. The first start of the application shows the splash; later loads
/// of the scene open the requested screen at once.
/// </summary>
public static class AppLoaderMainMenu
{
    public enum AppLoaderAction
    {
        OpenTitleMenu,
        OpenWorkshopMainScreen
    }

    public static AppLoaderAction appLoaderAction = AppLoaderAction.OpenTitleMenu;

    public static void Init()
    {
        var firstStart = !EnterPointMainMenu.appIsInit;
        AppLoader.InitApp();

        var enterPoint = GameObject.Find("EnterPoint");
        enterPoint.GetComponent<EnterPointMainMenu>().SetLanguage(GameOptionsController.Instance.Language);
        FrameCreator.Init();
        enterPoint.AddComponent<MenuInputManager>();

        AudioController.Instance.PlayAudio(AudioController.Instance.M_MAIN_MENU, AudioController.ChannelTypeE.Menu);
        Gui.CreateScreens();
        if (firstStart)
            Gui.SplashScrn.Show();
        else if (appLoaderAction == AppLoaderAction.OpenWorkshopMainScreen)
            Gui.ShowScreen(Gui.ScreenType.WorkshopMainScreen, null, false, false, false);
        else
            Gui.TitleScrn.Show();
    }
}
