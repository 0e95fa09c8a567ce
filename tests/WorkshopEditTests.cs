/*
 * Drives the workshop level editor as a user would, through WorkshopRun clicks, drags, Ctrl
 * hotkeys and frame steps. Outcomes are read from WindowsController's windows,
 * WorkshopController's item list and scene objects found by path. The constructor opens a fresh
 * editor for each test and Dispose closes it. Selected renders each item's selection flag in list
 * order, which is the order of placement, so "1 0 1" means the first and third items placed are
 * selected.
 */
using System;
using System.Linq;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using StandIn;
using UnityEngine;
using Xunit;
using Tid = Assets.Scripts.Workshop.WindowsController.WindowTidE;
using Phase = Assets.Scripts.Workshop.Windows.WindowBase.ShowPhaseE;

/// <summary>
/// The workshop editor: its windows and hotkeys, selecting and editing the placed items, the
/// layers and the resize of tiled items. Items are placed from the tool palette as a person does:
/// a click on the tool, then a click in the level.
/// </summary>
public class WorkshopEditTests : IDisposable
{
    private readonly WorkshopRun _run = new WorkshopRun();

    public WorkshopEditTests()
    {
        // One test calls Open a second time to start a later session.
        _run.Open();
    }

    public void Dispose()
    {
        _run.Dispose();
    }

    private static WindowBase Window(Tid tid)
    {
        var c = WindowsController.Instance;
        switch (tid)
        {
            case Tid.ToolSelector: return c.ToolSelectorWindow;
            case Tid.HelpWindow: return c.HelpWind;
            case Tid.Information: return c.InformationWindow;
            case Tid.LayersWindow: return c.LayerWindow;
            case Tid.TrackCreatorWindow: return c.TrackCreatorWindow;
            case Tid.TrackSelectorWindow: return c.TrackSelectorWindow;
            case Tid.ExitWindowLocal: return c.ExitWindowLocal;
        }
        // Only the windows the tests look up are mapped; any other type throws.
        throw new ArgumentException(tid.ToString());
    }

    /// <summary>
    /// Clicks the palette's tool of that name, then clicks in the level where it is to stand.
    /// </summary>
    private static Vector2 At(WorkshopEditItem item)
    {
        // Returns the clip's world position without its depth, the point the tests click and drag;
        // for a floor this is its lower-left corner.
        return item.Clip.transform.position;
    }

    private static string Selected()
    {
        return string.Join(" ", WorkshopController.GetItemsList().Select(e => e.GetData().IsSelected ? "1" : "0"));
    }

    [Fact]
    public void OpenShowsThePaletteAndTheHotkeysToggleTheirWindows()
    {
        _run.Run("frames 12");
        var c = WindowsController.Instance;
        var windows = new WindowBase[] { c.HelpWind, c.ToolSelectorWindow, c.InformationWindow, c.ContexMenuWindow, c.WarningWindow,
            c.SavePublishWindow, c.ExitWindowLocal, c.ExitWindowPublic, c.TrackCharacterWindow, c.TrackSelectorWindow,
            c.TrackCreatorWindow, c.DialogWindow, c.HintWindow, c.LayerWindow, c.ScrollButtonWindow };
        // Of all fifteen windows, only the palette is not hidden.
        Assert.Equal("ToolSelector", string.Join(" ", windows.Where(e => e.GetViewPhase() != Phase.Hided).Select(e => e.GetWindowType())));
        Assert.Equal(Phase.Showed, c.ToolSelectorWindow.GetViewPhase());

        // F1 and Ctrl with I, L, T and U each open one window, and all five stay shown together.
        Engine.PressKey(KeyCode.F1);
        _run.Ctrl(KeyCode.I);
        _run.Ctrl(KeyCode.L);
        _run.Ctrl(KeyCode.T);
        _run.Ctrl(KeyCode.U);
        _run.Run("frames 12");
        foreach (var tid in new[] { Tid.HelpWindow, Tid.Information, Tid.LayersWindow, Tid.TrackCreatorWindow, Tid.TrackSelectorWindow })
            Assert.Equal(Phase.Showed, Window(tid).GetViewPhase());

        // Escape brings up the exit window, hides the palette and the help, and turns off the
        // editor's hotkeys.
        _run.Run("key Escape", "frames 12");
        Assert.Equal(Phase.Showed, Window(Tid.ExitWindowLocal).GetViewPhase());
        Assert.Equal(Phase.Hided, Window(Tid.ToolSelector).GetViewPhase());
        Assert.Equal(Phase.Hided, Window(Tid.HelpWindow).GetViewPhase());
        Assert.False(WorkshopInputController.GetInputAccessKeys());

        // A second Escape closes the exit window and brings back exactly the windows it hid, with
        // the hotkeys on again.
        _run.Run("key Escape", "frames 12");
        Assert.Equal(Phase.Hided, Window(Tid.ExitWindowLocal).GetViewPhase());
        Assert.Equal(Phase.Showed, Window(Tid.ToolSelector).GetViewPhase());
        Assert.Equal(Phase.Showed, Window(Tid.HelpWindow).GetViewPhase());
        Assert.True(WorkshopInputController.GetInputAccessKeys());
    }

    [Fact]
    public void EditSelectsMovesCopiesAndChangesThePlacedItems()
    {
        var table = _run.Place("Table", new Vector2(100, 100));
        var table2 = _run.Place("Table", new Vector2(140, 100));
        var gas = _run.Place("Gas", new Vector2(300, 200));
        Assert.Equal("0 0 0", Selected());

        _run.Click(At(table));
        Assert.Equal("1 0 0", Selected());
        _run.Click(At(gas), 0, KeyCode.LeftControl);
        Assert.Equal("1 0 1", Selected());
        // A plain box from (130, 110) to (150, 90) holds only table2 at (140, 100) and replaces
        // the selection.
        _run.Drag(new Vector2(130, 110), new Vector2(150, 90));
        Assert.Equal("0 1 0", Selected());
        // With Ctrl, the box round the first table adds it to the selection.
        _run.Drag(new Vector2(90, 110), new Vector2(110, 90), KeyCode.LeftControl);
        Assert.Equal("1 1 0", Selected());
        _run.Click(new Vector2(500, 300));
        Assert.Equal("0 0 0", Selected());

        // The frames separate these clicks from the earlier single click, so the two clicks below
        // count as a double click, which selects both tables.
        _run.Run("frames 20");
        _run.Click(At(table));
        _run.Click(At(table));
        Assert.Equal("1 1 0", Selected());
        // Dragging one selected table moves the whole selection: both tables shift by (0, 50).
        _run.Drag(At(table), new Vector2(100, 150));
        Assert.Equal(new Vector2(100, 150), At(table));
        Assert.Equal(new Vector2(140, 150), At(table2));

        _run.Ctrl(KeyCode.C);
        _run.Ctrl(KeyCode.V);
        // The paste places the copies at the click: two new selected items 40 apart, centred on
        // (300, 300) at x 280 and x 320, while the originals are deselected.
        _run.Click(new Vector2(300, 300));
        var items = WorkshopController.GetItemsList();
        Assert.Equal("0 0 0 1 1", Selected());
        Assert.Equal(new Vector2(280, 300), At(items[3]));
        Assert.Equal(new Vector2(320, 300), At(items[4]));

        _run.Click(At(gas));
        // A right click (button 1) on the selected gas opens its context menu, whose controls are
        // then reached by path.
        _run.Click(At(gas), 1);
        const string menu = "AssetRoot/Gui/2D UI/ContexMenuWindow/DragContent/";
        _run.Run("click " + menu + "FlipButton", "click " + menu + "DepthUpButton");
        GameObject.Find(menu + "GameTypePopup").GetComponent<UIPopupList>().value = "SinglePlayer";
        Assert.Equal(-1f, gas.Clip.transform.localScale.x);
        // After depth up the depth is -1, and the menu's label shows the same value.
        Assert.Equal(-1, gas.GetDepth());
        Assert.Equal("Depth: -1", GameObject.Find(menu + "DepthLabel").GetComponent<UILabel>().text);
        // The game type picked in the popup is stored on the item's spawner data.
        Assert.Equal("SinglePlayer", gas.GetData().UobjRef.GetSpawnerData().GameType);
        _run.Run("click " + menu + "DeleteButton");
        Assert.Equal(4, WorkshopController.GetItemsList().Count);
        // Deleting destroys the clip, which Unity's equality reports as null.
        Assert.True(gas.Clip == null);

        _run.Ctrl(KeyCode.I);
        _run.Run("frames 15");
        Assert.Equal("Objects on scene: 4\nSelected objects: 0\n",
            GameObject.Find("AssetRoot/Gui/2D UI/InformationWindow/DragContent/Text").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ADoubleClickOnAGuestSelectsTheGuestsOnly()
    {
        _run.Place("Player", new Vector2(100, 100));
        var guest = _run.Place("Guest", new Vector2(200, 100));
        _run.Place("Guest", new Vector2(300, 100));
        _run.Run("frames 20");
        // Two clicks on a guest select every guest but not the player.
        _run.Click(At(guest));
        _run.Click(At(guest));
        Assert.Equal("0 1 1", Selected());
    }

    [Fact]
    public void HiddenOrLockedLayersCannotBeSelected()
    {
        var table = _run.Place("Table", new Vector2(100, 100));
        _run.Place("Node", new Vector2(200, 100));
        var guest = _run.Place("Guest", new Vector2(300, 100));
        _run.Place("Gas", new Vector2(400, 100));
        _run.Ctrl(KeyCode.L);
        const string rows = "AssetRoot/Gui/2D UI/LayersWindow/DragContent/ButtonsPanel/";
        // People are hidden and Furniture is locked; hiding disables the guest's renderer.
        _run.Run("click " + rows + "People/Show", "click " + rows + "Furniture/Lock");
        Assert.False(guest.Clip.GetComponentInChildren<Renderer>(true).enabled);

        _run.Ctrl(KeyCode.A);
        // Select-all skips the table in the locked layer and the guest in the hidden one.
        Assert.Equal("0 1 0 1", Selected());
        _run.Click(At(table));
        _run.Click(At(guest), 0, KeyCode.LeftControl);
        // Clicks on those items select nothing, and the plain first click also clears the node and
        // the gas.
        Assert.Equal("0 0 0 0", Selected());
        // A box over all four items picks up only the node and the gas.
        _run.Drag(new Vector2(50, 150), new Vector2(450, 50));
        Assert.Equal("0 1 0 1", Selected());

        // Clicking the same buttons again shows People and unlocks Furniture, after which
        // select-all takes all four items.
        _run.Run("click " + rows + "People/Show", "click " + rows + "Furniture/Lock");
        Assert.True(guest.Clip.GetComponentInChildren<Renderer>(true).enabled);
        _run.Ctrl(KeyCode.A);
        Assert.Equal("1 1 1 1", Selected());
    }

    [Fact]
    public void DraggingACornerOfTheResizeGizmoResizesTheSelectedFloor()
    {
        WorkshopRun.ClickTool("Floor");
        // With the Floor tool, a drag draws a floor over the dragged box: 48 by 32 from (100,
        // 100).
        _run.Drag(new Vector2(100, 100), new Vector2(148, 132));
        _run.Click(new Vector2(0, 0), 1);
        var floor = WorkshopController.GetItemsList().Single();
        Assert.Equal(new Vector2(48, 32), floor.Clip.GetComponent<tk2dTiledSprite>().dimensions);

        // A click at the floor's centre, (120, 116), selects it and shows the resize gizmo at the
        // floor's dimensions.
        _run.Click(new Vector2(120, 116));
        var gizmo = GameObject.Find("WSTileGizmo(Clone)");
        Assert.Equal(new Vector2(48, 32), gizmo.GetComponent<tk2dSlicedSprite>().dimensions);
        // Dragging the right edge from x 148 to x 180 widens the floor by 32 to 80, in both its
        // sprite and its spawner data.
        _run.Drag(new Vector2(148, 116), new Vector2(180, 116));
        Assert.Equal(new Vector2(80, 32), floor.Clip.GetComponent<tk2dTiledSprite>().dimensions);
        Assert.Equal(new Vector2(80, 32), floor.GetData().UobjRef.GetSpawnerData().ConstuctData.Dimensions);
        // Dragging the left edge from x 100 to x 90 moves the floor's corner to x 90 and widens it
        // by 10 to 90; the height stays 32.
        _run.Drag(new Vector2(100, 116), new Vector2(90, 116));
        Assert.Equal(new Vector2(90, 100), At(floor));
        Assert.Equal(new Vector2(90, 32), floor.Clip.GetComponent<tk2dTiledSprite>().dimensions);
    }

    [Fact]
    public void TheResizeGizmoFitsAFloorLeftOfAndBelowTheOrigin()
    {
        // A scene whose camera looks at the origin of the level.
        Camera.main.transform.position = new Vector3(0, 0, -10);
        WorkshopRun.ClickTool("Floor");
        // The box runs from (-148, -132) to (-100, -100), again 48 by 32, wholly left of and below
        // the origin.
        _run.Drag(new Vector2(-148, -132), new Vector2(-100, -100));
        _run.Click(new Vector2(0, 0), 1);
        _run.Click(new Vector2(-124, -116));
        var gizmo = GameObject.Find("WSTileGizmo(Clone)");
        // The gizmo sits at the floor's lower-left corner, not at the point clicked.
        Assert.Equal(new Vector2(-148, -132), (Vector2)gizmo.transform.position);
        Assert.Equal(new Vector2(48, 32), gizmo.GetComponent<tk2dSlicedSprite>().dimensions);
    }

    [Fact]
    public void AWindowShownAgainWhileShownStillClosesByItsHotkey()
    {
        var node = _run.Place("Node", new Vector2(200, 100));
        _run.Ctrl(KeyCode.T);
        _run.Run("frames 12");
        // The track creator, already shown by Ctrl+T, is shown again by the context menu's button.
        _run.Click(At(node), 1);
        _run.Run("click AssetRoot/Gui/2D UI/ContexMenuWindow/DragContent/TrackCreatorButton", "frames 12");
        // A single Ctrl+T still hides it after the second show.
        _run.Ctrl(KeyCode.T);
        _run.Run("frames 12");
        Assert.Equal(Phase.Hided, Window(Tid.TrackCreatorWindow).GetViewPhase());
    }

    [Fact]
    public void ALaterSessionsExitWindowBringsBackNoWindowOfTheSessionLeftByTheExitWindow()
    {
        const string ui = "AssetRoot/Gui/2D UI/";
        var guest = _run.Place("Guest", new Vector2(200, 100));
        _run.Click(At(guest));
        _run.Click(At(guest), 1);
        // In the first session, the guest's context menu opens the track editor; Escape then shows
        // the exit window, and its quit button leaves.
        _run.Run("click " + ui + "ContexMenuWindow/DragContent/TrackEditorButton", "frames 12", "key Escape", "frames 12");
        _run.Run("click " + ui + "ExitWindowLocal/DragContent/QuitButton");

        // A second Open starts a later session; its exit window, opened and closed by two Escapes,
        // must not bring back the track editor, so the node shows no AddButton.
        _run.Open();
        var node = _run.Place("Node", new Vector2(200, 100));
        _run.Run("key Escape", "frames 12", "key Escape", "frames 12");
        Assert.False(node.Clip.GetChildByName("AddButton").activeSelf);
    }

    [Fact]
    public void TheLogoFadesOutBeforeWhatFollowsIt()
    {
        var logo = GameObject.Find("AssetRoot/Gui/LogoBg").GetComponent<tk2dSprite>();
        // -1 marks a callback that never ran.
        var alphaThen = -1f;
        WorkshopController.FadeOutLogo(() => alphaThen = logo.color.a);
        _run.Run("frames 30");
        // The alpha was already 0 when the callback ran, so the fade finished first.
        Assert.Equal(0f, alphaThen);
    }

    [Fact]
    public void ThePaletteHidesAndShowsAgainAtItsHeightUnderAScaledUi()
    {
        const string palette = "AssetRoot/Gui/2D UI/ToolSelectorWindow";
        var ui = GameObject.Find("AssetRoot/Gui/2D UI").transform;
        // The UI root is moved and halved in scale; the palette's local positions checked below do
        // not change with that.
        ui.position = new Vector3(320, 180, 0);
        ui.localScale = new Vector3(0.5f, 0.5f, 1);
        _run.Run("click " + palette + "/DragContent/HidePanelButton", "frames 40");
        // When hidden, the palette sits 1280 to the left in local space, keeping its z of -3;
        // shown again, it is back at 0.
        Assert.Equal(new Vector3(-1280, 0, -3), GameObject.Find(palette).transform.localPosition);
        _run.Run("click " + palette + "/DragContent/ShowPanelButton", "frames 40");
        Assert.Equal(new Vector3(0, 0, -3), GameObject.Find(palette).transform.localPosition);
    }
}
