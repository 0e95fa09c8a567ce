// The start: does Unity's part for the game's scripts on the engine stand-in. It loads scenes by
// creating their entry object, runs frames and reads commands from standard input.
using System;
using System.IO;
using System.Linq;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Game;
using StandIn;
using UnityEngine;

public static class Program
{
    private static string _pendingScene;
    private static bool _quit;

    public static int Main(string[] args)
    {
        foreach (var setting in args.Where(e => e.Contains("=")))
            SetConfig(setting);
        args = args.Where(e => !e.Contains("=")).ToArray();
        var persistent = args.Length > 0 ? args[0]
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GameHost");
        Directory.CreateDirectory(persistent);
        Start(FindDataPath(), persistent);
        string line;
        while (!_quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line.Trim());
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
            }
        }
        return 0;
    }

    /// <summary>
    /// NAME=VALUE sets the game's setting Config.NAME, as a scene's config object would; the
    /// server addresses point the game at the stand-ins in stubs/Servers.
    /// </summary>
    private static void SetConfig(string setting)
    {
        var parts = setting.Split(new[] { '=' }, 2);
        var field = typeof(Config).GetField(parts[0]);
        if (field == null || !field.IsStatic || field.IsLiteral)
            throw new ArgumentException("no setting Config." + parts[0]);
        field.SetValue(null, Convert.ChangeType(parts[1], field.FieldType));
    }

    /// <summary>
    /// Resets the world, points the engine at the game's data and loads the first scene.
    /// </summary>
    public static void Start(string dataPath, string persistentDataPath)
    {
        _quit = false;
        Engine.Reset();
        Engine.SetPaths(dataPath, persistentDataPath);
        Engine.SceneLoader = name => _pendingScene = name;
        Engine.QuitHandler = () => _quit = true;
        LoadScene("MainMenu");
        Step(1);
    }

    public static bool QuitRequested
    {
        get { return _quit; }
    }

    /// <summary>
    /// Runs frames; a scene asked for during a frame is loaded after it, as Unity does.
    /// </summary>
    public static void Step(int frames)
    {
        for (int i = 0; i < frames && !_quit; i++)
        {
            Engine.Step();
            if (_pendingScene != null)
            {
                var scene = _pendingScene;
                _pendingScene = null;
                LoadScene(scene);
            }
        }
    }

    /// <summary>
    /// Builds what a scene holds besides its entry object; scenes are not written, so only tests
    /// set it.
    /// </summary>
    public static Action<string> SceneContent;

    /// <summary>
    /// Clears the scene, keeping objects marked DontDestroyOnLoad, and creates its entry object:
    /// EnterPointMainMenu for "MainMenu", otherwise EnterPoint with the level of that name (the
    /// workshop's scene "Workshop" holds the level OpenAirWorkshop), set before it wakes as the
    /// scene's saved value would be.
    /// </summary>
    public static void LoadScene(string name)
    {
        Engine.ClearScene();
        if (SceneContent != null)
            SceneContent(name);
        var enterPoint = new GameObject("EnterPoint");
        if (name == "MainMenu")
        {
            enterPoint.AddComponent<EnterPointMainMenu>();
            return;
        }
        enterPoint.SetActive(false);
        enterPoint.AddComponent<EnterPoint>().Level = name == "Workshop" ? LevelManager.Levels.OpenAirWorkshop
            : (LevelManager.Levels)Enum.Parse(typeof(LevelManager.Levels), name);
        enterPoint.SetActive(true);
    }

    /// <summary>
    /// key NAME: press a key for one frame; frames N: run N frames; click PATH: click an object;
    /// type PATH TEXT: type the text into the input field at PATH; print: list the texts on
    /// screen; quit: end the program.
    /// </summary>
    public static void Run(string command)
    {
        var parts = command.Split(new[] { ' ' }, 2);
        var argument = parts.Length > 1 ? parts[1].Trim() : string.Empty;
        switch (parts[0])
        {
            case "key":
                Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), argument, true));
                Step(1);
                break;
            case "frames":
                Step(int.Parse(argument));
                break;
            case "click":
                var target = GameObject.Find(argument);
                if (target == null)
                    throw new ArgumentException("no active object " + argument);
                target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                Step(1);
                break;
            case "type":
                var field = argument.Split(new[] { ' ' }, 2);
                var input = GameObject.Find(field[0]);
                if (input == null || input.GetComponent<UIInput>() == null)
                    throw new ArgumentException("no active input " + field[0]);
                input.GetComponent<UIInput>().value = field.Length > 1 ? field[1] : string.Empty;
                Step(1);
                break;
            case "print":
                foreach (var text in TextsOnScreen())
                    Console.WriteLine(text);
                break;
            case "quit":
                _quit = true;
                break;
            case "":
                break;
            default:
                throw new ArgumentException("unknown command " + parts[0]);
        }
    }

    /// <summary>
    /// Every active, non-empty text as "path: text".
    /// </summary>
    public static string[] TextsOnScreen()
    {
        return Engine.AllObjects()
            .Where(go => go.activeInHierarchy)
            .Select(go => go.GetComponent<tk2dTextMesh>())
            .Where(mesh => mesh != null && mesh.enabled && !string.IsNullOrEmpty(mesh.text))
            .Select(mesh => PathOf(mesh.transform) + ": " + mesh.text)
            .ToArray();
    }

    private static string PathOf(Transform transform)
    {
        return transform.parent == null ? transform.name : PathOf(transform.parent) + "/" + transform.name;
    }

    private static string FindDataPath()
    {
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "src/Assets")))
            dir = dir.Parent;
        if (dir == null)
            throw new DirectoryNotFoundException("src/Assets not found above " + AppDomain.CurrentDomain.BaseDirectory);
        return Path.Combine(dir.FullName, "src/Assets");
    }
}
