/*
 * Builds AI paths in the path creator from nodes picked in the level and gives them to guest
 * spawners as steps through the path selector and the steps window. It then checks how deleting a
 * node or a path, or reusing a taken name, changes those lists. Paths are read back from
 * TrackController, and steps are read as track ids mapped to names. The rows of each list are read
 * top to bottom from their local y. The last test plays the level and records a guest frame by
 * frame to check that it walks, waits, turns and repeats. Every test starts from a freshly opened
 * WorkshopRun and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.Windows;
using UnityEngine;
using Xunit;
using OnComplete = Assets.Scripts.Workshop.WorkshopEditItemData.OnCompleteTracksE;
using Sound = Assets.Scripts.Workshop.WorkshopTrackData.TypeSoundE;

/// <summary>
/// The workshop's AI paths: the path creator, the path selector and the steps of NPC spawners,
/// with nodes and spawners placed from the palette and picked in the level as a person does.
/// </summary>
public class WorkshopPathTests : IDisposable
{
    private const string Ui = "AssetRoot/Gui/2D UI/";
    private const string Creator = "TrackCreatorWindow/DragContent/";
    private const string Selector = "TrackSelectorWindow/DragContent/Vertical/Scroll View/Grid";
    private const string Steps = "TrackCharacterWindow/DragContent/";
    /// <summary>
    /// Root of the context menu that a right click on a placed item opens.
    /// </summary>
    private const string Menu = "ContexMenuWindow/DragContent/";
    private readonly WorkshopRun _run = new WorkshopRun();

    public WorkshopPathTests()
    {
        _run.Open();
    }

    public void Dispose()
    {
        _run.Dispose();
    }

    private static Vector2 At(WorkshopEditItem item)
    {
        // The item's world position, used both as the place to click it and as its reference
        // point.
        return item.Clip.transform.position;
    }

    private void Click(string path)
    {
        _run.Run("click " + Ui + path);
    }

    private static T Find<T>(string path) where T : Component
    {
        return GameObject.Find(Ui + path).GetComponent<T>();
    }

    /// <summary>
    /// The labels of a list's rows, top to bottom.
    /// </summary>
    private static string Rows(string grid)
    {
        // Sorting by descending local y lists the rows visually top to bottom, whatever their
        // order among the children. The empty string means the list has no rows.
        return string.Join(", ", GameObject.Find(Ui + grid).transform.Cast<Transform>().OrderByDescending(e => e.localPosition.y)
            .Select(e => e.Find("Label").GetComponent<UILabel>().text));
    }

    /// <summary>
    /// Clicks the list's row with that label, or its child button when one is named.
    /// </summary>
    private void ClickRow(string grid, string label, string button = null)
    {
        // Single throws when no row or more than one row carries the label, so a duplicate name
        // fails the test here rather than clicking the wrong row.
        var row = GameObject.Find(Ui + grid).transform.Cast<Transform>().Single(e => e.Find("Label").GetComponent<UILabel>().text == label);
        ClickObject(button == null ? row : row.Find(button));
    }

    private void ClickObject(Transform target)
    {
        // Rebuilds the object's full scene path from its parents, because the run's "click"
        // command takes a path and not an object.
        var path = target.name;
        for (var parent = target.parent; parent != null; parent = parent.parent)
            path = parent.name + "/" + path;
        _run.Run("click " + path);
    }

    /// <summary>
    /// Picks two nodes in the level, the second with Ctrl, and opens the path creator from the
    /// second one's context menu.
    /// </summary>
    private void OpenCreatorWith(WorkshopEditItem first, WorkshopEditItem second)
    {
        // A plain click selects only the first node, and a Ctrl click adds the second. The right
        // click, button 1, opens the context menu on the second node, and its creator button opens
        // the creator with both nodes.
        _run.Click(At(first));
        _run.Click(At(second), 0, KeyCode.LeftControl);
        _run.Click(At(second), 1);
        Click(Menu + "TrackCreatorButton");
    }

    private static string NodesOf(string path)
    {
        // Lists the node names of the single path with that name, in path order.
        return string.Join(", ", TrackController.GetTrackList().Single(e => e.Name == path).GetNodesNameList());
    }

    private static string StepsOf(WorkshopEditItem spawner)
    {
        // Each step is stored as a track id, and GetTrackName turns it back into what the step
        // list shows: a path's name, a command such as "PAUSE 5", a shortened dialog or a node's
        // name.
        return string.Join(", ", spawner.GetData().NpcSpawnerRef.GetTrackIdList().Select(TrackController.GetTrackName));
    }

    [Fact]
    public void PathsFromSelectedNodesBecomeStepsOfSelectedSpawnersUntilTheirNodeOrPathIsDeleted()
    {
        var n1 = _run.Place("Node", new Vector2(100, 100));
        var n2 = _run.Place("Node", new Vector2(200, 100));
        var n3 = _run.Place("Node", new Vector2(300, 100));
        var g1 = _run.Place("Guest", new Vector2(100, 250));
        var g2 = _run.Place("Guest", new Vector2(200, 250));
        // Node names are read from the clips because the test doesn't set them. They are what the
        // creator lists and what a node step is called.
        string name1 = n1.Clip.name, name2 = n2.Clip.name, name3 = n3.Clip.name;

        // Two nodes picked in the level make the path "Lobby"; its name is typed and saved.
        OpenCreatorWith(n1, n2);
        Assert.Equal(name1 + ", " + name2, Rows(Creator + "Nodes/Scroll View/Grid"));
        Find<UIInput>(Creator + "Input").value = "Lobby";
        Click(Creator + "SaveButton");

        // "Bar" goes through the third node first: its node is moved up before saving.
        _run.Click(At(n3));
        _run.Click(At(n2), 0, KeyCode.LeftControl);
        ClickRow(Creator + "Nodes/Scroll View/Grid", name3, "UpButton");
        Find<UIInput>(Creator + "Input").value = "Bar";
        Click(Creator + "SaveButton");
        // The saved paths appear at the top of both lists, ahead of the fixed commands.
        Assert.Equal("Bar, Lobby", Rows(Creator + "Tracks/Scroll View/Grid"));
        Assert.Equal(name3 + ", " + name2, NodesOf("Bar"));

        // Renamed and moved down, in the creator and the selector alike.
        ClickRow(Creator + "Tracks/Scroll View/Grid", "Lobby");
        Assert.Equal(name1 + ", " + name2, Rows(Creator + "Nodes/Scroll View/Grid"));
        Find<UIInput>(Creator + "Input").value = "Hall";
        Click(Creator + "SaveButton");
        ClickRow(Creator + "Tracks/Scroll View/Grid", "Bar", "DownButton");
        Assert.Equal("Hall, Bar", Rows(Creator + "Tracks/Scroll View/Grid"));
        // The selector shows the saved paths in the creator's order, then the fixed commands,
        // which can be neither moved nor removed here.
        Assert.Equal("Hall, Bar, PAUSE 1, PAUSE 5, PAUSE 10, FLIP LEFT, FLIP RIGHT, DIALOG", Rows(Selector));

        // Both guests get a path, a pause, a flip, a loud dialog and a node, and repeat them.
        _run.Click(At(g1));
        _run.Click(At(g2), 0, KeyCode.LeftControl);
        _run.Click(At(g2), 1);
        Click(Menu + "TrackEditorButton");
        // Selecting both guests makes the steps window edit them together, so every step below
        // goes to each of them.
        Assert.Equal("Selected 2 spawners", Find<UILabel>(Steps + "Label").text);
        ClickRow(Selector, "Bar", "AddButton");
        ClickRow(Selector, "PAUSE 5", "AddButton");
        ClickRow(Selector, "FLIP LEFT", "AddButton");
        ClickRow(Selector, "DIALOG", "AddButton");
        Find<UIInput>("DialogWindow/DragContent/Input").value = "Welcome to the party!";
        Find<UIPopupList>("DialogWindow/DragContent/PopupList").value = "Loud";
        Click("DialogWindow/DragContent/OkButton");
        // A node in the level carries its own add button, which makes it a step directly, without
        // a path.
        ClickObject(n3.Clip.GetChildByName("AddButton").transform);
        Find<UIPopupList>(Steps + "PopupList").value = "Repeat";
        // The dialog step is shown shortened to "Welcome to...", while its full text and loudness
        // are kept in its own track.
        Assert.Equal("Bar, PAUSE 5, FLIP LEFT, Welcome to..., " + name3, Rows(Steps + "Vertical/Scroll View/Grid"));
        Click(Steps + "CloseWindowButton");
        foreach (var guest in new[] { g1, g2 })
        {
            Assert.Equal("Bar, PAUSE 5, FLIP LEFT, Welcome to..., " + name3, StepsOf(guest));
            Assert.Equal(OnComplete.Repeat, guest.GetData().NpcSpawnerRef.OnCompleteTracks);
        }
        // Index 3 is the dialog, after Bar, PAUSE 5 and FLIP LEFT.
        var dialog = g1.GetData().NpcSpawnerRef.GetTrackIdList()[3];
        Assert.Equal("Welcome to the party!", TrackController.GetDialogFromId(dialog));
        Assert.Equal(Sound.Loud, TrackController.GetTypeSound(dialog));

        // Deleting the third node takes it out of "Bar" and out of both guests' steps.
        _run.Click(At(n3));
        _run.Click(At(n3), 1);
        Click(Menu + "DeleteButton");
        // "Bar" had name3 then name2, and only name2 is left. The guests lose the node step at the
        // end while their "Bar" step stays.
        Assert.Equal(name2, NodesOf("Bar"));
        Assert.Equal("Bar, PAUSE 5, FLIP LEFT, Welcome to...", StepsOf(g1));
        Assert.Equal("Bar, PAUSE 5, FLIP LEFT, Welcome to...", StepsOf(g2));

        // Deleting "Bar" takes it out of the lists and out of both guests' steps.
        ClickRow(Creator + "Tracks/Scroll View/Grid", "Bar", "RemoveButton");
        Assert.Equal("Hall", Rows(Creator + "Tracks/Scroll View/Grid"));
        Assert.Equal("Hall, PAUSE 1, PAUSE 5, PAUSE 10, FLIP LEFT, FLIP RIGHT, DIALOG", Rows(Selector));
        Assert.Equal("PAUSE 5, FLIP LEFT, Welcome to...", StepsOf(g1));
        Assert.Equal("PAUSE 5, FLIP LEFT, Welcome to...", StepsOf(g2));
    }

    [Fact]
    public void APathIsNeitherSavedNorRenamedUnderANameThatIsTaken()
    {
        var n1 = _run.Place("Node", new Vector2(100, 100));
        var n2 = _run.Place("Node", new Vector2(200, 100));
        OpenCreatorWith(n1, n2);
        // "PAUSE 1" is already a command's name, so nothing is saved: the creator's path list
        // stays empty and the selector shows only its commands.
        Find<UIInput>(Creator + "Input").value = "PAUSE 1";
        Click(Creator + "SaveButton");
        Assert.Equal("", Rows(Creator + "Tracks/Scroll View/Grid"));
        Assert.Equal("PAUSE 1, PAUSE 5, PAUSE 10, FLIP LEFT, FLIP RIGHT, DIALOG", Rows(Selector));

        Find<UIInput>(Creator + "Input").value = "Lobby";
        Click(Creator + "SaveButton");
        // Picking only n1 makes the next save a one-node path named "Bar".
        _run.Click(At(n1));
        Find<UIInput>(Creator + "Input").value = "Bar";
        Click(Creator + "SaveButton");
        // Renaming "Lobby" to the taken name "Bar" is refused, so both paths keep their names and
        // no duplicate appears in either list.
        ClickRow(Creator + "Tracks/Scroll View/Grid", "Lobby");
        Find<UIInput>(Creator + "Input").value = "Bar";
        Click(Creator + "SaveButton");
        Assert.Equal("Bar, Lobby", Rows(Creator + "Tracks/Scroll View/Grid"));
        Assert.Equal("Bar, Lobby, PAUSE 1, PAUSE 5, PAUSE 10, FLIP LEFT, FLIP RIGHT, DIALOG", Rows(Selector));
    }

    [Fact]
    public void TheDialogCommandOpensNoDialogOnceTheSelectorHasClosedTheHiddenStepsWindow()
    {
        // Ctrl+U opens the selector, and its close button shuts it. The 12 frames after each step
        // let the windows finish showing or hiding before the next input.
        _run.Ctrl(KeyCode.U);
        _run.Run("frames 12");
        Click("TrackSelectorWindow/DragContent/CloseWindowButton");
        _run.Run("frames 12");
        _run.Ctrl(KeyCode.U);
        _run.Run("frames 12");
        // Adding the DIALOG command now has no steps window to add to, so the dialog window stays
        // hidden.
        ClickRow(Selector, "DIALOG", "AddButton");
        _run.Run("frames 12");
        Assert.Equal(WindowBase.ShowPhaseE.Hided, WindowsController.Instance.DialogWindow.GetViewPhase());
    }

    [Fact]
    public void InPlayModeAGuestWalksItsPathWaitsTurnsAndRepeatsItsSteps()
    {
        var n1 = _run.Place("Node", new Vector2(100, 100));
        var n2 = _run.Place("Node", new Vector2(300, 100));
        var guest = _run.Place("Guest", new Vector2(200, 250));
        OpenCreatorWith(n1, n2);
        Find<UIInput>(Creator + "Input").value = "Stroll";
        Click(Creator + "SaveButton");
        _run.Click(At(guest));
        _run.Click(At(guest), 1);
        Click(Menu + "TrackEditorButton");
        ClickRow(Selector, "Stroll", "AddButton");
        ClickRow(Selector, "PAUSE 1", "AddButton");
        ClickRow(Selector, "FLIP LEFT", "AddButton");
        Find<UIPopupList>(Steps + "PopupList").value = "Repeat";
        Click(Steps + "CloseWindowButton");
        // The nodes' own positions, not their clips', are what the guest is checked against.
        Vector2 p1 = n1.GetData().TargetMonoRef.transform.position, p2 = n2.GetData().TargetMonoRef.transform.position;

        // Played, frame by frame: at the first node, at the second, a second's wait there, the
        // turn, then the path again.
        Click("LevelLauncher/PlayButton");
        var npc = NpcController.GetNpcList().Single();
        var at = new List<Vector2>();
        var flipped = new List<bool>();
        // 600 frames give room for one round of the path, the wait and the turn, and a second
        // round after it.
        for (var i = 0; i < 600; i++)
        {
            _run.Run("frames 1");
            at.Add(npc.GetReyCastPosition());
            flipped.Add(npc.StatusData.IsFlipped);
        }
        Func<Vector2, int, int> reached = (node, from) =>
        {
            // Returns the first frame, from the given one on, with the guest within 2 units of the
            // node, and fails the test when there is none.
            var frame = at.FindIndex(from, e => Vector2.Distance(e, node) <= 2f);
            Assert.True(frame >= 0, "not at " + node + " after frame " + from);
            return frame;
        };
        // Reaching p1 and then p2 in that order shows the path was walked as saved.
        var second = reached(p2, reached(p1, 0));
        var turn = flipped.IndexOf(true);
        // PAUSE 1 holds the guest at the second node for 60 to 64 frames before FLIP LEFT turns
        // it. Every frame of that wait must stay within 2 units of p2.
        Assert.InRange(turn - second, 60, 64);
        Assert.All(at.GetRange(second, turn - second), e => Assert.True(Vector2.Distance(e, p2) <= 2f));
        // Searching again from the turn shows that Repeat starts the path over: back to p1, then
        // p2.
        reached(p2, reached(p1, turn));
    }
}
