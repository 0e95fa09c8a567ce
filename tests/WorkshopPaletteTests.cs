/*
 * Drives the workshop's tool palette and its hints through the same clicks, hovers and keys a
 * person would use, then checks the grid's labels, the items placed in the level and the window
 * phases. Each test gets a new class instance, so the constructor opens a fresh WorkshopRun and
 * Dispose closes it. Palette controls are reached through the Palette path prefix. Grid reads the
 * palette's visible tools back as one sorted string, so assertions don't depend on child order.
 */
using System;
using System.Linq;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.WallsManager;
using StandIn;
using UnityEngine;
using Xunit;
using Phase = Assets.Scripts.Workshop.Windows.WindowBase.ShowPhaseE;

/// <summary>
/// The workshop's tool palette (its tabs, bookmarks, pages and search, placing the tools in the
/// level) and the hints and help, clicked and hovered as a person does.
/// </summary>
public class WorkshopPaletteTests : IDisposable
{
    /// <summary>
    /// Root of the tool selector window's content. Click and the lookups append a child path such
    /// as "FurnitureGroup/Furniture" to it, so a renamed window breaks every lookup in this class.
    /// </summary>
    private const string Palette = "AssetRoot/Gui/2D UI/ToolSelectorWindow/DragContent/";
    private readonly WorkshopRun _run = new WorkshopRun();

    public WorkshopPaletteTests()
    {
        _run.Open();
    }

    public void Dispose()
    {
        _run.Dispose();
    }

    /// <summary>
    /// Goes through the run's "click" command with a full scene path rather than calling the button
    /// directly, so the click takes the same route as a person's.
    /// </summary>
    private void Click(string path)
    {
        _run.Run("click " + Palette + path);
    }

    /// <summary>
    /// The names of the tools shown in the palette's grid.
    /// </summary>
    private static string Grid()
    {
        var grid = GameObject.Find(Palette + "Horizontal/Scroll View").transform;
        // Every child of the scroll view counts as a shown tool. Labels are sorted and joined with
        // single spaces, so a name with a space, such as "Open Air", can't be told apart from two
        // names.
        return string.Join(" ", grid.Cast<Transform>().Select(e => e.Find("Label").GetComponent<UILabel>().text).OrderBy(e => e));
    }

    private static string Label(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    [Fact]
    public void ThePaletteListsToolsByTabBookmarkAndNameAndPlacesTheClickedOne()
    {
        Assert.Equal("Dancefloor", Grid());
        Click("FurnitureGroup/Furniture");
        Assert.Equal("Table", Grid());
        Click("PeopleButton");
        Assert.Equal("Node", Grid());
        Click("PeopleGroup/Crowd");
        Assert.Equal("Guest", Grid());

        // Setting the input's value is enough to filter. The result holds tools from every tab
        // whose name contains an "a" in either case, and Guest and Node drop out.
        GameObject.Find(Palette + "SearhInput").GetComponent<UIInput>().value = "A";
        Assert.Equal("Dancefloor Gas Open Air Player Table Trash Wall", Grid());
        Assert.NotNull(GameObject.Find(Palette + "ClearFilerButton"));
        Click("ClearFilerButton");
        Assert.Equal("Guest", Grid());
        // Clearing the filter brings back the tab's own list and hides the clear button again.
        Assert.False(GameObject.Find(Palette + "SearhInput").transform.parent.Find("ClearFilerButton").gameObject.activeSelf);

        Click("Horizontal/Scroll View/Guest");
        // Before the level is clicked, the new guest follows the pointer: one frame after the move
        // it sits at (200, 100).
        WorkshopRun.MouseTo(new Vector2(200, 100));
        _run.Run("frames 1");
        var guest = WorkshopController.GetItemsList().Single();
        Assert.Equal(NpcAiController.NpcAiTypeE.Normal, guest.GetData().NpcSpawnerRef.NpcAiType);
        Assert.Equal(new Vector2(200, 100), (Vector2)guest.Clip.transform.position);
        // The click at (300, 150) puts it down, so the later move to (400, 50) leaves it there.
        _run.Click(new Vector2(300, 150));
        WorkshopRun.MouseTo(new Vector2(400, 50));
        _run.Run("frames 1");
        Assert.Equal(new Vector2(300, 150), (Vector2)guest.Clip.transform.position);

        Click("ConstructionButton");
        Assert.Equal("Wall", Grid());
        Click("Horizontal/Scroll View/Wall");
        // Dragging from (100, 200) to (20, 210) gives a horizontal wall 80 long (100 − 20) and 16
        // thick. It starts at the smaller x, 20, keeps the start's y, 200, and faces Left because
        // the drag went towards smaller x.
        _run.Drag(new Vector2(100, 200), new Vector2(20, 210));
        var wall = WorkshopController.GetItemsList().Last().GetData().UobjRef;
        Assert.Equal("WallHorizontal", wall.Clip.name);
        Assert.Equal(WallItemData.DirectionE.Left, wall.GetSpawnerData().ConstuctData.WallDirection);
        Assert.Equal(new Vector2(80, 16), wall.Clip.GetComponent<tk2dTiledSprite>().dimensions);
        Assert.Equal(new Vector2(20, 200), (Vector2)wall.Clip.transform.position);
        _run.Click(new Vector2(0, 0), 1);

        Click("ConstructionGroup/Floor");
        Click("Horizontal/Scroll View/Floor");
        // Unlike the wall, the floor takes both spans of the drag from (300, 300) to (340, 250):
        // 40 wide and 50 high, anchored at the smaller x and the smaller y, (300, 250).
        _run.Drag(new Vector2(300, 300), new Vector2(340, 250));
        var floor = WorkshopController.GetItemsList().Last();
        Assert.Equal(ScrollItemBase.ItemTypeE.FloorItem, floor.GetData().ItemType);
        Assert.Equal(new Vector2(40, 50), floor.Clip.GetComponent<tk2dTiledSprite>().dimensions);
        Assert.Equal(new Vector2(300, 250), (Vector2)floor.Clip.transform.position);
        // Guest, wall and floor: the right click at (0, 0) added no item.
        Assert.Equal(3, WorkshopController.GetItemsList().Count);

        // Eleven entries make two pages past the nine shown: a step of 1/(11 - 9).
        var palette = WindowsController.Instance.ToolSelectorWindow;
        var guestTool = palette.GetAllItemsList().Single(e => e.GetName() == "Guest");
        for (var i = 0; i < 10; i++)
            palette.AddItemToScrollGrid(guestTool.GetCopy());
        palette.ApplyItems();
        var scroller = GameObject.Find(Palette + "ContentScroller").GetComponent<UIScrollBar>();
        Click("NextButton");
        // Two more Next clicks leave the scroller at 1, so paging stops at the end, and one Back
        // click returns it to 0.5.
        Assert.Equal(0.5f, scroller.value);
        Click("NextButton");
        Click("NextButton");
        Assert.Equal(1f, scroller.value);
        Click("BackButton");
        Assert.Equal(0.5f, scroller.value);
    }

    [Fact]
    public void HoveringABookmarkShowsItsHintAfterADelayAndF1ShowsTheHelp()
    {
        var hint = WindowsController.Instance.HintWindow;
        WorkshopRun.MouseTo(new Vector2(100, 60));
        GameObject.Find(Palette + "FurnitureGroup/Equipment").SendMessage("OnHover", true);
        // The hint is still hidden after 60 frames of hover and shown by 90, so its delay falls
        // between the two.
        _run.Run("frames 60");
        Assert.Equal(Phase.Hided, hint.GetViewPhase());
        _run.Run("frames 30");
        Assert.Equal(Phase.Showed, hint.GetViewPhase());
        Assert.Equal("Capsules, phones, cars, arcade machines and other paraphernalia.", Label("AssetRoot/Gui/2D UI/HintWindow/DragContent/Label"));
        GameObject.Find(Palette + "FurnitureGroup/Equipment").SendMessage("OnHover", false);
        // When the hover ends, 80 frames are enough for the hint to be hidden again.
        _run.Run("frames 80");
        Assert.Equal(Phase.Hided, hint.GetViewPhase());

        // F1 needs no prior hover or selection, and after 12 frames the help window's text is
        // checked from its start.
        Engine.PressKey(KeyCode.F1);
        _run.Run("frames 12");
        Assert.Equal(Phase.Showed, WindowsController.Instance.HelpWind.GetViewPhase());
        Assert.StartsWith("Click a tool in the palette to place it",
            Label("AssetRoot/Gui/2D UI/HelpWindow/DragContent/Vertical/Scroll View/ContentTextLabel"));
    }
}
