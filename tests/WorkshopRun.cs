using System;
using System.Linq;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Workshop;
using StandIn;
using UnityEngine;

/// <summary>
/// Opens the workshop editor as the game does (scene "Workshop", loaded by
/// WorkshopContentController.EditWorkshopLevel) with the objects its scene holds, and drives its
/// mouse in the level's world. Leaving (Dispose) quits the workshop as its exit menu does, so no
/// editor state is left for the next test.
/// </summary>
public class WorkshopRun : GameRun, IDisposable
{
    /// <summary>
    /// Starts the game, then opens the workshop's scene: AssetRoot with the level's containers and
    /// Gui/LogoBg and Gui/"2D UI" (with its InfoLabel), the selection frame WSObjFrameGizmo and the
    /// main camera, which shows the level's 640 x 360 world on the 1280 x 720 screen.
    /// </summary>
    public void Open()
    {
        Start();
        Program.SceneContent = name =>
        {
            var root = new GameObject("AssetRoot");
            var level = Child(root, "Level");
            Child(Child(level, "Astar"), "RoomNodesParent");
            Child(Child(level, "Objects"), "DynamicZ");
            Child(level, "Walls");
            Child(Child(level, "UObjectsContainer"), "DynamicZ");
            Child(level, "AudioTriggerContainers");
            Child(level, "NpcContainer");
            var gui = Child(root, "Gui");
            Child(gui, "LogoBg").AddComponent<tk2dSprite>();
            var ui = Child(gui, "2D UI");
            ui.AddComponent<UIPanel>();
            Child(ui, "InfoLabel").AddComponent<UIPanel>();
            new GameObject("WSObjFrameGizmo").AddComponent<tk2dSlicedSprite>();
            var camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            camera.orthographicSize = 180;
            camera.transform.position = new Vector3(320, 180, -10);
        };
        try
        {
            WorkshopContentController.EditWorkshopLevel();
            Run("frames 1");
        }
        finally
        {
            Program.SceneContent = null;
        }
    }

    private static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    /// <summary>
    /// Clicks the tool of that name in the palette.
    /// </summary>
    public static void ClickTool(string tool)
    {
        WindowsController.Instance.ToolSelectorWindow.GetAllItemsList().First(e => e.GetName() == tool).Clip.SendMessage("OnClick");
    }

    /// <summary>
    /// Places a tool from the palette as a person does: a click on the tool, then a click in the
    /// level; returns the item placed last.
    /// </summary>
    public WorkshopEditItem Place(string tool, Vector2 at)
    {
        ClickTool(tool);
        Click(at);
        return WorkshopController.GetItemsList().Last();
    }

    /// <summary>
    /// Puts the mouse over a point of the level.
    /// </summary>
    public static void MouseTo(Vector2 point)
    {
        Engine.SetMousePosition(Camera.main.WorldToScreenPoint(point));
    }

    /// <summary>
    /// A click of the mouse button (0 left, 1 right) at the point, with the keys held, then frames.
    /// </summary>
    public void Click(Vector2 point, int button = 0, params KeyCode[] held)
    {
        foreach (var key in held)
            Engine.HoldKey(key);
        MouseTo(point);
        Run("frames 1");
        Engine.PressMouse(button);
        Run("frames 2");
        foreach (var key in held)
            Engine.ReleaseKey(key);
        Run("frames 1");
    }

    /// <summary>
    /// Presses the left button at from, moves to to while holding it and lets go there.
    /// </summary>
    public void Drag(Vector2 from, Vector2 to, params KeyCode[] held)
    {
        foreach (var key in held)
            Engine.HoldKey(key);
        MouseTo(from);
        Run("frames 1");
        Engine.HoldKey(KeyCode.Mouse0);
        Run("frames 1");
        MouseTo(to);
        Run("frames 1");
        Engine.ReleaseKey(KeyCode.Mouse0);
        Run("frames 1");
        foreach (var key in held)
            Engine.ReleaseKey(key);
        Run("frames 1");
    }

    /// <summary>
    /// Presses the key with Ctrl held, then lets the editor act on it.
    /// </summary>
    public void Ctrl(KeyCode key)
    {
        Engine.HoldKey(KeyCode.LeftControl);
        Engine.PressKey(key);
        Run("frames 2");
        Engine.ReleaseKey(KeyCode.LeftControl);
        Run("frames 1");
    }

    /// <summary>
    /// Quits the workshop; the workshop and play modes and the workshop item are forgotten too, as
    /// a new start of the game has none of them.
    /// </summary>
    public new void Dispose()
    {
        try
        {
            WorkshopController.QuitWorkshop(false);
        }
        finally
        {
            GameController.Instance.IsWorkshopPlayMode = false;
            GameController.Instance.IsWorkshop = false;
            WorkshopController.Instance.workshopUGCData = new WorkshopController.WorkshopUGCData();
            base.Dispose();
        }
    }
}
