using App.View;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.SaveGame;
using Assets.Scripts.Core.FrameManager;
using UnityEngine;

/// <summary>
/// Starts the main menu scene. The first start also loads the options and the save and sets up
/// the audio, then shows the splash; later loads of the scene open the requested screen at once.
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
        if (firstStart)
        {
            ConfigDefines.Init();
            GameOptionsController.LoadGameOptions();
            SaveGameController.Instance.LoadSaveGame();
            AudioController.Instance.Init();
            var keyboard = new GameObject("KeyboardInputMapper");
            Object.DontDestroyOnLoad(keyboard);
            keyboard.AddComponent<KeyboardInputMapper>();
            EnterPointMainMenu.appIsInit = true;
        }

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
