/*
 * Covers the pre-publish check, with its messages and fix buttons, as well as saving the level to
 * its folder and loading it back, and playing the level from the editor and returning. Items is a
 * text snapshot of every placed item, and Tracks is a snapshot of every path, node and dialog
 * track; a test takes them before an action and compares them after it. Messages reads the warning
 * window's rows top to bottom, and Fix clicks a row's fix button, then lets one frame pass.
 * Dispose also clears the level data, the NPC cache and the track list, so nothing held by those
 * controllers outlives the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.SaveGame;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Workshop;
using Assets.Scripts.Workshop.LevelManagement;
using UnityEngine;
using Xunit;
using Phase = Assets.Scripts.Workshop.Windows.WindowBase.ShowPhaseE;

/// <summary>
/// The workshop's level check before publishing with its fixes, saving the level to its file and
/// opening it again, and playing the level from the editor. Items are placed from the tool
/// palette as a person does: a click on the tool, then a click in the level.
/// </summary>
public class WorkshopSaveTests : IDisposable
{
    private const string Ui = "AssetRoot/Gui/2D UI/";
    private readonly WorkshopRun _run = new WorkshopRun();

    public WorkshopSaveTests()
    {
        _run.Open();
    }

    public void Dispose()
    {
        _run.Dispose();
        // These controllers are reached through static accessors and an instance, and the run's
        // Dispose doesn't reset them. Clearing them keeps one test's tracks, NPCs and level data
        // out of the next test.
        WorkshopController.Instance.workshopUGCData = new WorkshopController.WorkshopUGCData();
        NpcController.GetNpcCacheDict().Clear();
        TrackController.GetTrackList().Clear();
    }

    private void Click(string path)
    {
        _run.Run("click " + Ui + path);
    }

    private static Transform[] MessageRows()
    {
        // Rows are ordered by descending local y, so the top message comes first.
        return GameObject.Find(Ui + "WarningWindow/DragContent/Vertical/Scroll View").transform.Cast<Transform>()
            .OrderByDescending(e => e.localPosition.y).ToArray();
    }

    /// <summary>
    /// The warning window's messages from the top.
    /// </summary>
    private static string Messages()
    {
        return string.Join("|", MessageRows().Select(e => e.Find("Text").GetComponent<UILabel>().text));
    }

    private void Fix(string message)
    {
        // Sends OnClick straight to the first row whose text matches exactly, then runs a frame so
        // the fix and the refreshed message list take effect before the next read.
        MessageRows().First(e => e.Find("Text").GetComponent<UILabel>().text == message).Find("FixButton").gameObject.SendMessage("OnClick");
        _run.Run("frames 1");
    }

    /// <summary>
    /// Each placed item: its tool, name, place, flip, depth and game type, a tiled item's size and
    /// an NPC spawner's steps.
    /// </summary>
    private static string Items()
    {
        return string.Join("\n", WorkshopController.GetItemsList().Select(e =>
        {
            var data = e.GetData();
            // The scale's x shows a flip as −1. The game type, the dimensions of a tiled item and
            // an NPC spawner's step ids and end behaviour are added only when the item has that
            // part, so the snapshot changes if any of them does.
            var text = e.GetSource().GetName() + " " + e.Clip.name + " " + (Vector2)e.Clip.transform.position + " x" + e.Clip.transform.localScale.x + " depth " + e.GetDepth();
            if (data.UobjRef != null)
                text += " " + data.UobjRef.GetSpawnerData().GameType + " " + data.UobjRef.GetSpawnerData().ConstuctData.Dimensions;
            if (data.TargetMonoRef != null)
                text += " " + data.TargetMonoRef.GetTargetSpawnerData().GameType;
            if (data.NpcSpawnerRef != null)
                text += " steps " + string.Join(",", data.NpcSpawnerRef.GetTrackIdList()) + " " + data.NpcSpawnerRef.OnCompleteTracks;
            return text;
        }).ToArray());
    }

    private static string Tracks()
    {
        // Lists each track's id, name, type, sound, dialog and nodes, including node and dialog
        // tracks.
        return string.Join("\n", TrackController.GetTrackList().Select(e =>
            e.Id + " " + e.Name + " " + e.TypeTrack + " " + e.TypeSound + " " + e.Dialog + " " + string.Join(",", e.GetNodesNameList())).ToArray());
    }

    [Fact]
    public void TheCheckBeforePublishingListsWhatIsMissingAndEachFixMendsIt()
    {
        // Escape opens the exit window, and its Publish button runs the check instead of
        // publishing while anything critical is missing.
        _run.Run("key Escape");
        Click("ExitWindowLocal/DragContent/PublishButton");
        Assert.Equal(Phase.ShowIn, WindowsController.Instance.WarningWindow.GetViewPhase());
        Assert.Equal("Very few people spawners (need 1 or more)|No phone node (need 1 or more)|Need add spawner Player", Messages());

        // Each fix removes only its own message, and the rest keep their order.
        Fix("Need add spawner Player");
        Assert.Equal("Very few people spawners (need 1 or more)|No phone node (need 1 or more)", Messages());
        Fix("No phone node (need 1 or more)");
        Fix("Very few people spawners (need 1 or more)");
        Assert.Equal("It is recommended to have more then one phone", Messages());
        // The fixes place their items at fixed points around (320, 160–200), not where the pointer
        // is. The phone recommendation stays, but it doesn't block publishing.
        Assert.Equal("Player (320.0, 180.0)|Telephone (320.0, 160.0)|Telephone (320.0, 160.0)|Guest (320.0, 200.0)",
            string.Join("|", WorkshopController.GetItemsList().Select(e => e.GetSource().GetName() + " " + (Vector2)e.Clip.transform.position).ToArray()));

        // With no critical message left, publishing goes on to the publish window.
        Click("ExitWindowLocal/DragContent/PublishButton");
        Assert.Equal(Phase.ShowIn, WindowsController.Instance.SavePublishWindow.GetViewPhase());
        _run.Run("key Escape");
        Click("WarningWindow/DragContent/CloseWindowButton");
        Click("ExitWindowLocal/DragContent/BackButton");

        _run.Place("Player", new Vector2(100, 300));
        // 101 spawn cycles on the one guest pass the limit of 100, and the message about nodes
        // appears alongside it.
        WorkshopController.GetItemsList().Single(e => e.GetSource().GetName() == "Guest").GetData().NpcSpawnerRef.SpawnCycles = 101;
        _run.Run("key Escape");
        Click("ExitWindowLocal/DragContent/PublishButton");
        Assert.Equal("Too many people spawners (Max=100)|Very few nodes spawners (The number of nodes should be greater than the number of people)|" +
            "It is recommended to have more then one phone|Too many spawners Player (Max=1)", Messages());

        // The Player fix removes the newly placed Player at (100, 300). The people fix removes the
        // guest rather than lowering its cycles, so "Very few people spawners" comes back.
        Fix("Too many spawners Player (Max=1)");
        Fix("Too many people spawners (Max=100)");
        Assert.Equal("Very few people spawners (need 1 or more)|It is recommended to have more then one phone", Messages());
        Assert.Equal("Player (320.0, 180.0)|Telephone (320.0, 160.0)|Telephone (320.0, 160.0)",
            string.Join("|", WorkshopController.GetItemsList().Select(e => e.GetSource().GetName() + " " + (Vector2)e.Clip.transform.position).ToArray()));
    }

    [Fact]
    public void SavingWritesTheLevelFileAndOpeningItAgainRestoresItsItemsPathsAndSettings()
    {
        _run.Place("Player", new Vector2(100, 100));
        var guest = _run.Place("Guest", new Vector2(200, 100));
        _run.Place("Telephone", new Vector2(300, 100));
        var node = _run.Place("Node", new Vector2(400, 100));
        WorkshopRun.ClickTool("Wall");
        _run.Drag(new Vector2(100, 200), new Vector2(20, 210));
        _run.Click(new Vector2(0, 0), 1);

        // Index 2 is the telephone: items are listed in the order they were placed.
        var phone = WorkshopController.GetItemsList()[2];
        _run.Click(phone.Clip.transform.position, 1);
        Click("ContexMenuWindow/DragContent/FlipButton");
        _run.Click(phone.Clip.transform.position, 1);
        Click("ContexMenuWindow/DragContent/DepthDownButton");
        GameObject.Find(Ui + "ContexMenuWindow/DragContent/GameTypePopup").GetComponent<UIPopupList>().value = "LocalCoop";
        // The click on empty level at (600, 300) closes the context menu after the game type is
        // changed.
        _run.Click(new Vector2(600, 300));
        Assert.Equal(-1, phone.Clip.transform.localScale.x);

        var path = new WorkshopTrackData { Name = "Walk", TypeTrack = WorkshopTrackData.TypeTrackE.Track };
        path.NodesList.Add(new WorkshopNodeData { Name = node.Clip.name });
        var pathId = TrackController.AddNewTrack(path);
        var dialog = new WorkshopTrackData { Name = "Hello", TypeTrack = WorkshopTrackData.TypeTrackE.Dialog, TypeSound = WorkshopTrackData.TypeSoundE.Loud };
        dialog.SetDialog("Hello there");
        var dialogId = TrackController.AddNewTrack(dialog);
        // A node step is a track of type Node named after the node's clip, alongside the path and
        // the dialog track.
        var nodeId = TrackController.AddNewTrack(new WorkshopTrackData { Name = node.Clip.name, TypeTrack = WorkshopTrackData.TypeTrackE.Node });
        guest.GetData().NpcSpawnerRef.SetTrackIdList(new List<int> { pathId, dialogId, nodeId });
        guest.GetData().NpcSpawnerRef.SetOncompleteTrack(WorkshopEditItemData.OnCompleteTracksE.Repeat);
        ApploaderWorkshop.ChangeBackground(LevelManager.Levels.Lvl01);
        // Taken after every change, so loading the level back must reproduce the items, the tracks
        // and their ids exactly.
        var items = Items();
        var tracks = Tracks();

        _run.Run("key Escape");
        Click("ExitWindowLocal/DragContent/SaveButton");
        GameObject.Find(Ui + "SavePublishWindow/DragContent/TitleInput").GetComponent<UIInput>().value = "Party";
        GameObject.Find(Ui + "SavePublishWindow/DragContent/DescriptionInput").GetComponent<UIInput>().value = "A small party";
        Click("SavePublishWindow/DragContent/OkButton");
        // Saving fills in the level data's path with a new folder under the Workshop directory,
        // and level.json in it holds the typed title.
        var folder = WorkshopController.Instance.workshopUGCData.path;
        Assert.StartsWith(Path.Combine(_run.PersistentDataPath, "Workshop"), folder);
        Assert.Contains("\"Title\": \"Party\"", File.ReadAllText(Path.Combine(folder, "level.json")));

        Click("ExitWindowLocal/DragContent/QuitButton");
        // After quitting, the folder is loaded back and the workshop opened again, so everything
        // compared below comes from the file.
        WorkshopFileController.Load(folder);
        _run.Open();
        Assert.Equal(items, Items());
        Assert.Equal(tracks, Tracks());
        Assert.Equal("Walk", string.Join(", ", WindowsController.Instance.TrackCreatorWindow.GetScrollTrackList().Select(e => e.GetName())));
        // The loaded path shows up in both the creator and the selector, and in the selector with
        // Normal status.
        Assert.Equal(ScrollTrackBase.StatusE.Normal, WindowsController.Instance.TrackSelectorWindow.GetScrollTrackList().Single(e => e.GetName() == "Walk").GetStatus());
        Assert.Equal(LevelManager.Levels.Lvl01, ApploaderWorkshop.Background);
        Assert.Equal("Party", WorkshopController.Instance.workshopUGCData.title);
        Assert.Equal("A small party", WorkshopController.Instance.workshopUGCData.description);
        Assert.Equal(folder, WorkshopController.Instance.workshopUGCData.path);
    }

    [Fact]
    public void PlayingTheLevelSpawnsItsPeopleAndEscapeReturnsToTheEditorWithTheItemsAsTheyWere()
    {
        _run.Place("Player", new Vector2(100, 100));
        _run.Place("Guest", new Vector2(200, 100));
        _run.Place("Trash", new Vector2(300, 100));
        var items = Items();
        var launcher = GameObject.Find(Ui + "LevelLauncher");

        Click("LevelLauncher/PlayButton");
        Assert.True(GameController.Instance.IsWorkshopPlayMode);
        // The Player and the Guest each give one NPC; the Trash doesn't. Only one of the two is a
        // player.
        Assert.Equal(2, NpcController.GetNpcList().Count);
        Assert.Single(NpcController.GetAllPlayersList());
        Assert.Equal(Phase.HideOut, WindowsController.Instance.ToolSelectorWindow.GetViewPhase());
        Assert.False(launcher.activeSelf);

        // The 20 frames let the windows finish their change. Leaving play mode removes every NPC
        // and leaves the placed items exactly as they were snapshotted.
        _run.Run("key Escape", "frames 20");
        Assert.False(GameController.Instance.IsWorkshopPlayMode);
        Assert.Empty(NpcController.GetNpcList());
        Assert.Equal(items, Items());
        Assert.Equal(Phase.Showed, WindowsController.Instance.ExitWindowLocal.GetViewPhase());
        Click("ExitWindowLocal/DragContent/BackButton");
        _run.Run("frames 20");
        // Only after Back does the palette show again, and the launcher comes back with it.
        Assert.Equal(Phase.Showed, WindowsController.Instance.ToolSelectorWindow.GetViewPhase());
        Assert.True(launcher.activeSelf);
        // Played with no campaign save, and none is made.
        Assert.False(File.Exists(Path.Combine(_run.PersistentDataPath, "saveGame.data")));
    }
}
