using System;
using System.IO;
using System.Reflection;
using App.View;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.Twitch;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.SceneObjects;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does, in a fresh world with its own persistentDataPath, and drives
/// it with the host's commands.
/// </summary>
public class GameRun : IDisposable
{
    public readonly string PersistentDataPath;

    public GameRun()
    {
        PersistentDataPath = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(PersistentDataPath);
    }

    /// <summary>
    /// Forgets what a previous start left in the game's statics, then starts from the main menu.
    /// </summary>
    public void Start()
    {
        EnterPointMainMenu.appIsInit = false;
        AppLoaderMainMenu.appLoaderAction = AppLoaderMainMenu.AppLoaderAction.OpenTitleMenu;
        FrameCreator.CleanNormal();
        FrameCreator.CleanFixed();
        FrameCreator.CleanLateUpdate();
        AudioController.Instance.ResetController();
        NpcController.DestroyAllNpc();
        NpcController.GetNpcCacheDict().Clear();
        UObjectsController.DestroyAllUObject();
        GameController.Instance.localPlayersTypes.Clear();
        GameController.Instance.GameType = GameController.GameTypeE.SinglePlayer;
        typeof(TwitchInteractionController).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static)
            .SetValue(null, new TwitchInteractionController());
        Program.Start(DataPath(), PersistentDataPath);
    }

    /// <summary>
    /// Points the Twitch chat at the stand-in's port and starts the game with Twitch on for the
    /// streamer "streamer"; the caller sets the other options and saves them.
    /// </summary>
    public GameOptionsController StartWithTwitch(int chatPort)
    {
        Config.TwitchChatServer = "127.0.0.1";
        Config.TwitchChatPort = chatPort;
        Start();
        var options = GameOptionsController.Instance;
        options.SetTwitchEnable(true);
        options.TwitchNickName = "streamer";
        options.TwitchOauth = "oauth:secret";
        return options;
    }

    /// <summary>
    /// Starts a new campaign and opens its first level from the board, whose scene holds
    /// AssetRoot/Gui and AssetRoot/Level/NpcContainer; buildLevel adds what else the level's scene
    /// holds under AssetRoot/Level.
    /// </summary>
    public void PlayLevel(Action<GameObject> buildLevel)
    {
        Start();
        Run("key Return", "key Return", "frames 1");
        ChooseLevel(buildLevel, "key Return");
    }

    /// <summary>
    /// Starts a campaign, then, started again, opens the first level from the board in LOCAL COOP.
    /// </summary>
    public void PlayCoopLevel(Action<GameObject> buildLevel)
    {
        Start();
        Run("key Return", "key Return", "frames 1");
        Start();
        Run("key Return", "key DownArrow", "key DownArrow", "key Return", "frames 1");
        ChooseLevel(buildLevel, "key Return");
    }

    /// <summary>
    /// Leaves the running level as a player does: pause, QUIT, MAIN MENU; the title shows.
    /// </summary>
    public void QuitLevel()
    {
        Run("key Escape", "key DownArrow", "key DownArrow", "key DownArrow", "key Return", "key RightArrow", "key Return", "frames 1");
    }

    /// <summary>
    /// Chooses a level on the board with the keys; its scene holds what PlayLevel's does.
    /// </summary>
    public void ChooseLevel(Action<GameObject> buildLevel, params string[] keys)
    {
        Program.SceneContent = name =>
        {
            var root = new GameObject("AssetRoot");
            new GameObject("Gui").transform.SetParent(root.transform, false);
            var level = new GameObject("Level");
            level.transform.SetParent(root.transform, false);
            new GameObject("NpcContainer").transform.SetParent(level.transform, false);
            buildLevel(level);
        };
        try
        {
            Run(keys);
            Run("frames 1");
        }
        finally
        {
            Program.SceneContent = null;
        }
    }

    /// <summary>
    /// An NPC spawner of the level at the position, making cycles NPCs from Npc/key.
    /// </summary>
    public static void AddSpawner(GameObject level, string key, NpcAiController.NpcAiTypeE type, Vector2 position, int cycles = 1)
    {
        var spawner = new GameObject(type + "Spawner").AddComponent<SpawnerNpc>();
        spawner.transform.SetParent(level.transform, false);
        spawner.transform.position = position;
        spawner.NpcKey = key;
        spawner.NpcAiType = type;
        spawner.SpawnCycles = cycles;
    }

    /// <summary>
    /// On the board, clicks player 1's class button until it shows the class.
    /// </summary>
    public void ChooseClass(NpcStatusData.PlayerTypeE type)
    {
        for (var i = 0; i < 6 && !Screen().Contains("Button8/Label: PLAYER 1: " + type.ToString().ToUpper()); i++)
            Run("click BoardScreen(Clone)/Menu/Buttons/Button8");
    }

    /// <summary>
    /// A node spawner of the level at the position: a node named after it.
    /// </summary>
    public static void AddNodeSpawner(GameObject level, string name, Vector2 position)
    {
        var spawner = new GameObject(name + "Spawner").AddComponent<SpawnerTarget>();
        spawner.transform.SetParent(level.transform, false);
        spawner.transform.position = position;
        spawner.Name = name;
    }

    /// <summary>
    /// An object spawner of the level at the position: the object Objects/name of that type.
    /// </summary>
    public static void AddObjectSpawner(GameObject level, string name, UObjectBase.ObjectAiTypeE type, Vector2 position)
    {
        var spawner = new GameObject(name + "Spawner").AddComponent<SpawnerObject>();
        spawner.transform.SetParent(level.transform, false);
        spawner.transform.position = position;
        spawner.Name = name;
        spawner.AiType = type;
    }

    public void Run(params string[] commands)
    {
        foreach (var command in commands)
            Program.Run(command);
    }

    public string Screen()
    {
        return string.Join("\n", Program.TextsOnScreen());
    }

    /// <summary>
    /// The label texts of a menu's buttons, with "*" before the selected one.
    /// </summary>
    public string Buttons(VisualComponent menu)
    {
        var texts = new System.Collections.Generic.List<string>();
        var buttons = menu.GetContainer().transform.Find("Menu/Buttons");
        foreach (Transform button in buttons)
        {
            if (!button.gameObject.activeSelf)
                continue;
            var selected = button.Find("Selected").gameObject.activeSelf ? "*" : "";
            texts.Add(selected + button.Find("Label").GetComponent<tk2dTextMesh>().text);
        }
        return string.Join(" ", texts);
    }

    /// <summary>
    /// What the action writes to the log (standard output).
    /// </summary>
    public static string Log(Action act)
    {
        var log = new StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        try
        {
            act();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    public static AudioSource Sound(string name)
    {
        var go = GameObject.Find(name);
        return go == null ? null : go.GetComponent<AudioSource>();
    }

    private static string DataPath()
    {
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "src/Assets")))
            dir = dir.Parent;
        return Path.Combine(dir.FullName, "src/Assets");
    }

    public void Dispose()
    {
        Engine.Reset();
        Directory.Delete(PersistentDataPath, true);
    }
}
