using System.Collections;
using App.View;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.AchievementController;
using Assets.Scripts.Controllers.Game.AchievementController.GOG;
using Assets.Scripts.Controllers.Game.SaveGame;
using Assets.Scripts.Controllers.Game.Twitch;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

/// <summary>
/// Starts a level scene; InitApp is the one-time start of the application, whichever scene
/// opens first.
/// </summary>
public static class AppLoader
{
    /// <summary>
    /// Loads the options and the save, sets up the audio and makes the keyboard mapper and, on
    /// Steam, the Steam manager, which live as long as the application.
    /// </summary>
    public static void InitApp()
    {
        if (EnterPointMainMenu.appIsInit)
            return;
        ConfigDefines.Init();
        GameOptionsController.LoadGameOptions();
        SaveGameController.Instance.LoadSaveGame();
        AudioController.Instance.Init();
        var services = new GameObject("AppServices");
        Object.DontDestroyOnLoad(services);
        services.AddComponent<KeyboardInputMapper>();
        if (!GameOptionsController.Instance.IsGOG)
            services.AddComponent<SteamManager>();
        services.AddComponent<SteamStatsAndAchievements>();
        var achievements = services.AddComponent<AchievementController>();
        if (GameOptionsController.Instance.IsGOG)
            achievements.gogStatsAndAchievements = services.AddComponent<GOGStatsAndAchievements>();
        achievements.StartCoroutine(CheckMinAssemblyVersion());
        EnterPointMainMenu.appIsInit = true;
    }

    /// <summary>
    /// Checks the minimum version on the first frame, once the scene's ConfigScript has set
    /// Config.AssemblyVersion in its Start.
    /// </summary>
    private static IEnumerator CheckMinAssemblyVersion()
    {
        yield return null;
        ConfigDefines.CheckMinAssemblyVersion();
    }

    /// <summary>
    /// Starts the level named by the scene's EnterPoint: its state, music and ambience, the game
    /// screen in the scene's AssetRoot/Gui, the NPCs of the level's spawners and then the scene's
    /// fog of war, when its FogOfWarController has one. The workshop's
    /// scene (level OpenAirWorkshop) starts the editor instead.
    /// </summary>
    public static void Init()
    {
        InitApp();
        var enterPoint = GameObject.Find("EnterPoint");
        if (enterPoint.GetComponent<EnterPoint>().Level == LevelManager.Levels.OpenAirWorkshop)
        {
            ApploaderWorkshop.Init();
            return;
        }
        FrameCreator.Init();
        enterPoint.AddComponent<MenuInputManager>();
        LevelManager.Level = enterPoint.GetComponent<EnterPoint>().Level;
        GameController.Instance.StartLevel(GameObject.Find("AssetRoot/Gui"));

        var audio = AudioController.Instance;
        audio.StopAllAudio();
        audio.PlayAudio(audio.GetMusicAcordingLevel(GameController.Instance.currentLevelNum), AudioController.ChannelTypeE.Music);
        audio.PlayAudio(audio.GetAmbientAcordingLevel(), AudioController.ChannelTypeE.Ambients);

        Gui.CreateLevelScreens();
        Gui.GameScrn.Show();

        NpcController.Init();
        UObjectsController.Init();
        SpawnerController.Init();
        var fog = Object.FindObjectOfType<FogOfWarController>();
        if (fog != null && fog.WarFog != FogOfWarController.FogType.No)
            fog.Init(fog.WarFog);
        StartTwitch(enterPoint);
    }

    /// <summary>
    /// Twitch play, when the options turn it on (or its offline mode): the vote panel in the level's
    /// interface, whose rounds TwitchInteractionController runs; the chat connection unless offline;
    /// in server mode the application server's session with the viewer list.
    /// </summary>
    private static void StartTwitch(GameObject enterPoint)
    {
        var options = GameOptionsController.Instance;
        if (!options.IsTwitchEnable() && !options.IsTwitchOfflineEnable())
            return;
        var online = options.IsTwitchEnable() && !options.IsTwitchOfflineEnable();
        GOManager.LoadFromResources("Gui/Hud/TwitchInteractionPanel", GameController.Instance.GuiContainer).name = "TwitchInteractionPanel";
        GameController.Instance.twitchIRC = enterPoint.AddComponent<TwitchIRC>();
        if (online)
            GameController.Instance.twitchIRC.Init();
        if (online && options.IsTwitchExpandedMode())
        {
            GameController.Instance.updateUserListController = enterPoint.AddComponent<UpdateUserListController>();
            GameController.Instance.updateUserListController.Init();
            ServerInteractionController.Init();
            if (!ServerInteractionController.IsConnected())
                ServerInteractionController.ChangeConnectionAction(ServerInteractionController.ServerConnectionActionE.Connect);
        }
        TwitchInteractionController.Instance.Init();
    }
}
