/*
 * Exercises the Workshop screen against the Steam layer the game runs with, where each published
 * item is a folder under PersistentDataPath/SteamWorkshop/<id> holding item.json metadata and a
 * content folder. Tests seed items with AddItem before Start and open the screen from the title.
 * They then click its buttons by index and read back the on-screen buttons, the Info line, the
 * WorkshopContentController lists and the stored JSON. The last test uses WorkshopRun instead: it
 * opens the level editor, builds a level, then publishes and updates it, checking the item written
 * to disk.
 */
using System;
using System.IO;
using System.Linq;
using App.View;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Workshop;
using Newtonsoft.Json.Linq;
using StandIn;
using Steamworks;
using UnityEngine;
using Xunit;

public class SteamWorkshopTests
{
    /// <summary>
    /// Buttons are addressed by appending an index to this path, so Button + 1 clicks Button1.
    /// </summary>
    private const string Button = "click WorkshopMainScreen(Clone)/Menu/Buttons/Button";
    /// <summary>
    /// Indices 0 to 3 are the TOP RATED, LATEST, SUBSCRIBED and FEATURED tabs and level rows count
    /// from 4. The action buttons keep these indices whether one item or three are listed.
    /// </summary>
    private const int Latest = 1, FirstRow = 4, Edit = 15, Subscribe = 17, VoteUp = 18, VoteDown = 19;

    /// <summary>
    /// Three levels on the Steam stand-in's Workshop, by other players: Rooftop (accepted for the
    /// game), Disco (the newest) and Farm (subscribed), each with a level file as its content.
    /// </summary>
    private static GameRun OpenWorkshop()
    {
        var game = new GameRun();
        // Rooftop's 5 up and 1 down put it first in TOP RATED, and Disco's created time of 300
        // puts it first in LATEST, which is the order the list test expects.
        AddItem(game, 1, "Rooftop", 5, 1, 100, false, true);
        AddItem(game, 2, "Disco", 2, 0, 300, false, false);
        AddItem(game, 3, "Farm", 0, 3, 200, true, false);
        // The items are written before Start. Return leaves the splash, DownArrow moves from NEW
        // GAME to WORKSHOP past the disabled LOCAL COOP, and 30 frames cover the loading shadow.
        game.Start();
        game.Run("key Return", "key DownArrow", "key Return", "frames 30");
        return game;
    }

    private static void AddItem(GameRun game, ulong id, string title, uint votesUp, uint votesDown, uint created, bool subscribed, bool accepted)
    {
        // Writes the level file the item installs and, beside it, item.json with the fields the
        // lists sort and filter on; Created and Updated share one value.
        var folder = ItemFolder(game, id);
        Directory.CreateDirectory(Path.Combine(folder, "content"));
        File.WriteAllText(Path.Combine(folder, "content", "level.json"),
            new JObject { ["Title"] = title, ["Description"] = title + " level", ["Background"] = "Lvl05Vegas" }.ToString());
        var item = new JObject
        {
            ["Title"] = title,
            ["Description"] = title + " level",
            ["Tags"] = new JArray("SinglePlayer"),
            ["Created"] = created,
            ["Updated"] = created,
            ["VotesUp"] = votesUp,
            ["VotesDown"] = votesDown,
            ["Subscribed"] = subscribed,
            ["Accepted"] = accepted
        };
        File.WriteAllText(Path.Combine(folder, "item.json"), item.ToString());
    }

    private static string ItemFolder(GameRun game, ulong id)
    {
        // One folder per published file id; the publish test finds its new item here by the id the
        // game received.
        return Path.Combine(game.PersistentDataPath, "SteamWorkshop", id.ToString());
    }

    private static JObject StoredItem(GameRun game, ulong id)
    {
        // Reads the metadata as stored, so a test sees what a vote or a publish wrote rather than
        // what the screen shows.
        return JObject.Parse(File.ReadAllText(Path.Combine(ItemFolder(game, id), "item.json")));
    }

    private static string Info()
    {
        // Text of the selected row's Info line: title, vote counts and status words, as in "Disco
        // +2 -0  INSTALLED".
        return Gui.WorkshopMainScrn.GetContainer().transform.Find("Info").GetComponent<tk2dTextMesh>().text;
    }

    [Fact]
    public void WorkshopOnTheTitleShowsTheShadowThenTheScreenWithTheLoadedListsAndBackReturns()
    {
        using (var game = new GameRun())
        {
            AddItem(game, 1, "Rooftop", 5, 1, 100, false, true);
            game.Start();
            // Two frames after WORKSHOP is chosen only the shadow is up; the screen is not yet
            // shown.
            game.Run("key Return", "key DownArrow", "key Return", "frames 2");
            Assert.True(Gui.Shadow.IsShow());
            Assert.False(Gui.WorkshopMainScrn.IsShow());

            // After twenty-eight more frames, thirty in all, the shadow and title are gone and
            // CheckLoadWorkshopUGC reports the content loaded.
            game.Run("frames 28");
            Assert.False(Gui.Shadow.IsShow());
            Assert.False(Gui.TitleScrn.IsShow());
            Assert.True(WorkshopContentController.CheckLoadWorkshopUGC());
            // The asterisk marks the selected button, TOP RATED, and the one item fills the first
            // row.
            Assert.Equal("*TOP RATED LATEST SUBSCRIBED FEATURED Rooftop NEW LEVEL EDIT PLAY SUBSCRIBE VOTE UP VOTE DOWN LEGAL AGREEMENT BACK",
                game.Buttons(Gui.WorkshopMainScrn));
            Assert.Contains("Title: TOP RATED", game.Screen());

            // Escape acts as BACK and returns to the title.
            game.Run("key Escape", "frames 1");
            Assert.False(Gui.WorkshopMainScrn.IsShow());
            Assert.True(Gui.TitleScrn.IsShow());

            // QuitLevel with OpenWorkshopMainScreen goes through MainMenu and opens the Workshop
            // screen directly, and within three frames FEATURED still lists Rooftop.
            GameController.Instance.QuitLevel(AppLoaderMainMenu.AppLoaderAction.OpenWorkshopMainScreen, "MainMenu");
            game.Run("frames 3");
            Assert.True(Gui.WorkshopMainScrn.IsShow());
            Assert.Contains("FEATURED Rooftop NEW LEVEL", game.Buttons(Gui.WorkshopMainScrn));
        }
    }

    [Fact]
    public void ListsShowTopRatedLatestSubscribedAndFeaturedAndMembershipAgrees()
    {
        using (var game = OpenWorkshop())
        {
            var screen = Gui.WorkshopMainScrn;
            // TOP RATED orders by votes: Rooftop +5 -1, Disco +2 -0, Farm +0 -3.
            Assert.Contains("FEATURED Rooftop Disco Farm NEW LEVEL", game.Buttons(screen));
            // LATEST orders newest first by created time: Disco 300, Farm 200, Rooftop 100.
            game.Run(Button + Latest);
            Assert.Contains("FEATURED Disco Farm Rooftop NEW LEVEL", game.Buttons(screen));
            // SUBSCRIBED holds only Farm, and FEATURED, at index 3, only the accepted Rooftop.
            game.Run(Button + 2);
            Assert.Contains("FEATURED Farm NEW LEVEL", game.Buttons(screen));
            game.Run(Button + 3);
            Assert.Contains("FEATURED Rooftop NEW LEVEL", game.Buttons(screen));

            // The full list is in Rooftop, Disco, Farm order, as the subscribed flags show, and
            // every item counts as both top and latest.
            var top = WorkshopContentController.GetWorkshopUGCList();
            Assert.True(top.All(WorkshopContentController.GetIfTopItem));
            Assert.True(top.All(WorkshopContentController.GetIfLatestItem));
            Assert.Equal(new[] { false, false, true }, top.Select(WorkshopContentController.GetIfSubscribedItem));
            Assert.Equal("Rooftop level", WorkshopContentController.GetFeaturedItemList().Single().description);
        }
    }

    [Fact]
    public void SubscribingDownloadsAndInstallsTheItemAndUnsubscribingRemovesIt()
    {
        using (var game = OpenWorkshop())
        {
            // Selects the second row, Disco, and subscribes; two frames let the download and
            // install finish.
            game.Run(Button + (FirstRow + 1), Button + Subscribe, "frames 2");
            // Disco comes first in the subscribed list although Farm was subscribed before it.
            var disco = WorkshopContentController.GetSubscribedWorkshopUGCList().First();
            Assert.Equal("Disco", disco.title);
            Assert.True(File.Exists(Path.Combine(disco.folder, "level.json")));
            // Info now ends in INSTALLED, and the subscribe button's label turns into UNSUBSCRIBE.
            Assert.Equal("Disco  +2 -0  INSTALLED", Info());
            Assert.Contains("Button17/Label: UNSUBSCRIBE", game.Screen());

            // The same button now unsubscribes: only Farm is left and the full list's Disco entry,
            // index 1, loses its flag.
            game.Run(Button + Subscribe, "frames 2");
            Assert.Equal(new[] { "Farm" }, WorkshopContentController.GetSubscribedWorkshopUGCList().Select(e => e.title));
            Assert.False(WorkshopContentController.GetIfSubscribedItem(WorkshopContentController.GetWorkshopUGCList()[1]));
            Assert.Contains("Button17/Label: SUBSCRIBE", game.Screen());
        }
    }

    [Fact]
    public void VotesReachTheItemAFailedVoteIsReportedAndRemovingFromLatestWorks()
    {
        using (var game = OpenWorkshop())
        {
            // Voting up shows on the Info line at once, +2 becoming +3, with no frame run.
            game.Run(Button + (FirstRow + 1), Button + VoteUp);
            Assert.Equal("Disco  +3 -0  VOTED UP", Info());
            // A down vote after an up vote moves the vote rather than adding one: +3 -0 becomes +2
            // -1.
            game.Run(Button + VoteDown, "frames 1");
            Assert.Equal("Disco  +2 -1  VOTED DOWN", Info());
            // A subscribe loads the lists again; the vote is still known, so voting down again counts nothing.
            game.Run(Button + Subscribe, "frames 3", Button + VoteDown, "frames 1");
            // The down vote repeated after the reload changes nothing, and INSTALLED is added by
            // the subscribe.
            Assert.Equal("Disco  +2 -1  VOTED DOWN  INSTALLED", Info());
            // The stored counts match the screen, 2 up and 1 down.
            var stored = StoredItem(game, 2);
            Assert.Equal(2, (int)stored["VotesUp"]);
            Assert.Equal(1, (int)stored["VotesDown"]);

            // Deleting Farm's folder makes its vote fail. The log names the item and the Steam
            // result code, and Info keeps Farm's counts with no vote status.
            Directory.Delete(ItemFolder(game, 3), true);
            var log = GameRun.Log(() => game.Run(Button + (FirstRow + 2), Button + VoteUp, "frames 2"));
            Assert.Contains("Workshop item 3 vote failed: k_EResultFileNotFound", log);
            Assert.Equal("Farm  +0 -3", Info());

            // Disco is newest, so first in LATEST. RemoveLevelFromLatest takes it out of that list
            // only, and the LATEST tab then shows Farm and Rooftop.
            var disco = WorkshopContentController.GetLatestWorkshopUGCList()[0];
            WorkshopContentController.RemoveLevelFromLatest(disco.publishedFileId);
            Assert.False(WorkshopContentController.GetIfLatestItem(disco));
            game.Run(Button + Latest);
            Assert.Contains("FEATURED Farm Rooftop NEW LEVEL", game.Buttons(Gui.WorkshopMainScrn));
        }
    }

    [Fact]
    public void EditingAnInstalledLevelLoadsTheWorkshopSceneWithIt()
    {
        using (var game = OpenWorkshop())
        {
            string scene = null;
            // SceneLoader is replaced to capture the name of the scene the game asks to load.
            Engine.SceneLoader = name => scene = name;
            try
            {
                // Edit is clicked only after subscribing, so Disco is installed and has a folder.
                game.Run(Button + (FirstRow + 1), Button + Subscribe, "frames 2", Button + Edit);
                Assert.Equal("Workshop", scene);
                Assert.False(Gui.WorkshopMainScrn.IsShow());
                // WorkshopUGCData carries the item's id, folder, title and description, and isNew
                // is false for an existing item.
                var level = WorkshopController.Instance.workshopUGCData;
                Assert.Equal(new PublishedFileId_t(2), level.publishedFileId);
                Assert.Equal(WorkshopContentController.GetWorkshopUGCList()[1].folder, level.path);
                Assert.Equal("Disco", level.title);
                Assert.Equal("Disco level", level.description);
                Assert.False(level.isNew);
                // The background comes from the installed level.json, read back through
                // LevelManager.LastLoadedData.
                Assert.Equal(LevelManager.Levels.Lvl05Vegas, LevelManager.LastLoadedData.Background);
            }
            finally
            {
                // WorkshopController.Instance and LevelManager.LastLoadedData are static, so they
                // are reset in finally whatever the asserts do.
                WorkshopController.Instance.workshopUGCData = new WorkshopController.WorkshopUGCData();
                LevelManager.LastLoadedData = null;
            }
        }
    }

    [Fact]
    public void PublishingTheLevelFromTheEditorMakesAnItemThatKeepsItsIdAndAnUpdateChangesIt()
    {
        // Prefix for clicks on the editor's 2D UI under AssetRoot.
        const string ui = "click AssetRoot/Gui/2D UI/";
        using (var run = new WorkshopRun())
        {
            run.Open();
            // PUBLISH NEW on an empty level lists what is missing, the second time as the first.
            const string exit = ui + "ExitWindowLocal/DragContent/";
            // Escape opens the exit window. After PublishButton twice on the empty level and
            // BackButton, the warning window holds three messages.
            run.Run("key Escape", "frames 12", exit + "PublishButton", exit + "PublishButton", exit + "BackButton", "frames 12");
            Assert.Equal(3, WindowsController.Instance.WarningWindow.MessageCount());
            // A Player, a Guest and a Telephone are placed to give the level the content
            // publishing needs.
            run.Place("Player", new Vector2(100, 100));
            run.Place("Guest", new Vector2(200, 100));
            run.Place("Telephone", new Vector2(300, 100));
            // The first item with a spawner reference gets the SinglePlayer game type, which
            // reappears as the stored item's only tag.
            WorkshopController.GetItemsList().First(e => e.GetData().UobjRef != null).GetData().UobjRef.GetSpawnerData().GameType = "SinglePlayer";

            run.Run("key Escape", exit + "PublishButton");
            SetTitle("My level", "Kill them all");
            // The Ok click runs inside GameRun.Log, so the legal-agreement overlay line with the
            // new, non-zero id can be checked.
            var log = GameRun.Log(() => run.Run(ui + "SavePublishWindow/DragContent/OkButton", "frames 2"));
            var id = WorkshopController.Instance.workshopUGCData.publishedFileId;
            Assert.NotEqual(0UL, id.m_PublishedFileId);
            Assert.Contains("Steam overlay: http://steamcommunity.com/workshop/workshoplegalagreement/?appid=480&originpublishedfileid=" + id, log);
            // The item folder holds the title, description and tag entered, and the level under
            // content.
            var stored = StoredItem(run, id.m_PublishedFileId);
            Assert.Equal("My level", (string)stored["Title"]);
            Assert.Equal("Kill them all", (string)stored["Description"]);
            Assert.Equal(new[] { "SinglePlayer" }, stored["Tags"].ToObject<string[]>());
            Assert.True(File.Exists(Path.Combine(ItemFolder(run, id.m_PublishedFileId), "content", "level.json")));

            // A published level's menu offers the update.
            run.Run("key Escape", "key Escape", ui + "ExitWindowPublic/DragContent/UpdateButton");
            SetTitle("My level 2", "Now for two");
            run.Run(ui + "SavePublishWindow/DragContent/OkButton", "frames 2");
            Assert.Equal("My level 2", (string)StoredItem(run, id.m_PublishedFileId)["Title"]);
            // The update rewrites the same item.json, and the published id stays unchanged.
            Assert.Equal(id, WorkshopController.Instance.workshopUGCData.publishedFileId);
        }
    }

    private static void SetTitle(string title, string description)
    {
        // Sets the inputs' values directly, before OkButton reads them.
        GameObject.Find("AssetRoot/Gui/2D UI/SavePublishWindow/DragContent/TitleInput").GetComponent<UIInput>().value = title;
        GameObject.Find("AssetRoot/Gui/2D UI/SavePublishWindow/DragContent/DescriptionInput").GetComponent<UIInput>().value = description;
    }
}
