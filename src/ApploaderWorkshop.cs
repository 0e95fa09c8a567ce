using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.FrameManager;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.LevelManagement;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;

/// <summary>
/// Starts the workshop editor scene and its level background.
/// </summary>
public static class ApploaderWorkshop
{
    /// <summary>
    /// The level whose background the edited level shows.
    /// </summary>
    public static LevelManager.Levels Background { get; private set; }

    /// <summary>
    /// Starts the editor in the scene's AssetRoot: the level's object containers, the editor's
    /// roots and layers, every window with the tool palette shown, the play button and the
    /// editor's input, and the level last loaded (LevelManager.LastLoadedData) or, for a new one,
    /// the stored paths; the scene's logo then fades out.
    /// </summary>
    public static void Init()
    {
        AppLoader.InitApp();
        var enterPoint = GameObject.Find("EnterPoint");
        FrameCreator.Init();
        LevelManager.Level = enterPoint.GetComponent<EnterPoint>().Level;
        GameController.Instance.IsWorkshop = true;

        UObjectsController.Init();

        WorkshopController.Init();
        ChangeBackground(LevelManager.Level);
        LayersController.Init();
        WindowsController.InitWindows();
        WorkshopLevelLauncher.Instance.Init();
        WorkshopInputController.Init();
        if (LevelManager.LastLoadedData != null)
            WorkshopFileController.LoadToEditor(LevelManager.LastLoadedData);
        else
        {
            TrackController.GetTrackList().Clear();
            WindowsController.Instance.TrackCreatorWindow.LoadTracks();
        }

        WindowsController.SwitchWindowVisible(WindowsController.WindowTidE.ToolSelector);
        WorkshopController.FadeOutLogo(null);
    }

    /// <summary>
    /// Shows the background of the scene's level that stands for the level and hides the others.
    /// </summary>
    public static void ChangeBackground(LevelManager.Levels level)
    {
        Background = level;
        foreach (var background in WorkshopController.Instance.LevelContainer.GetComponentsInChildren<WorkshopBackgroundMono>(true))
            background.gameObject.SetActive(background.LevelTid == level);
    }
}
