using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using App.Data;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Npc;
using BehaviorDesigner.Runtime;
using Servers;
using StandIn;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Twitch server mode in the first level of a new campaign: the session with the stand-in
/// application server on loopback (Config.ApplicationServer points at it, both sign with
/// Config.SecretKey), the viewers' names over NPCs, their points, the point coins and the viewers'
/// commands, which the tests type as the server's input.
/// </summary>
public class TwitchServerTests : IDisposable
{
    private readonly GameRun _game = new GameRun();
    /// <summary>
    /// The tests overwrite these static Config values, so the values at construction are kept here
    /// for Dispose to put back.
    /// </summary>
    private readonly string _applicationServer = Config.ApplicationServer;
    private readonly string _chatServer = Config.TwitchChatServer;
    private readonly int _chatPort = Config.TwitchChatPort;
    /// <summary>
    /// Created with 0 as its port; PlayTwitchLevel reads the port actually in use back from Port.
    /// </summary>
    private readonly ChatServer _chat = new ChatServer(0);
    /// <summary>
    /// StartServer replaces this when a test needs another key, or a new server after the old one
    /// is disposed; Dispose frees only the last one.
    /// </summary>
    private ApplicationServer _server;

    public TwitchServerTests()
    {
        // Runs before PlayTwitchLevel, so Config.ApplicationServer already points at this server
        // when the level start connects.
        StartServer(Config.SecretKey);
    }

    public void Dispose()
    {
        // The controller is static; resetting and destructing it keeps its session state from
        // leaking into the next test.
        ServerInteractionController.Reset();
        ServerInteractionController.Destruct();
        // Viewers and their points live in a static dictionary shared by all tests.
        AppData.Users.Clear();
        Config.ApplicationServer = _applicationServer;
        Config.TwitchChatServer = _chatServer;
        Config.TwitchChatPort = _chatPort;
        _server.Dispose();
        _chat.Dispose();
        // NPCs, their cache and the targets are static registries; clearing them keeps Guest()'s
        // Single from seeing NPCs left by an earlier test.
        NpcController.DestroyAllNpc();
        NpcController.GetNpcCacheDict().Clear();
        TargetController.DestroyAllTarget();
        _game.Dispose();
    }

    private void StartServer(string key)
    {
        // 0 is passed as the port; the URL in use is read back into the static config, so later
        // connects reach this server.
        _server = new ApplicationServer(0, key);
        Config.ApplicationServer = _server.Url;
    }

    /// <summary>
    /// Saves options with Twitch on in server mode for the streamer "streamer", then plays the
    /// first level, whose scene holds a guest's spawner and the NpcCompsFarm prefab; the level
    /// start connects to the chat and the application server.
    /// </summary>
    private void PlayTwitchLevel()
    {
        var options = _game.StartWithTwitch(_chat.Port);
        options.SetTwitchExpandedMode(true);
        // Saved before PlayLevel, so the level starts with these options.
        options.SaveGameOptions();
        _game.PlayLevel(level =>
        {
            // The one guest spawned here is the NPC that Guest() returns and that a joining viewer
            // is given.
            GameRun.AddSpawner(level, "Guest", NpcAiController.NpcAiTypeE.Normal, Vector2.zero);
            Object.Instantiate(Resources.Load("Stuff/NpcCompsFarm"));
        });
    }

    /// <summary>
    /// Runs frames, each followed by a moment for the server's replies to arrive.
    /// </summary>
    private static void Frames(int count)
    {
        for (var i = 0; i < count; i++)
        {
            Engine.Step();
            Thread.Sleep(1);
        }
    }

    private static void Until(Func<bool> condition)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            // The limit is ten seconds of wall-clock time, not a frame count.
            Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
            Frames(1);
        }
    }

    private static NpcBase Guest()
    {
        // Single throws unless exactly one non-player NPC exists.
        return NpcController.GetNpcList().Single(e => !e.StatusData.IsPlayer);
    }

    private static string Tree(NpcBase npc)
    {
        var behavior = npc.BaseAiComp.GetComponent<BehaviorTree>();
        // Null when the NPC has no BehaviorTree or runs no external tree; otherwise it is the tree
        // asset's name.
        return behavior == null || behavior.ExternalBehavior == null ? null : behavior.ExternalBehavior.name;
    }

    [Fact]
    public void ConnectStartsTheSessionUpdatesListTheViewersEveryTwoSecondsATransportErrorResetsItAndMainMenuEndsIt()
    {
        PlayTwitchLevel();
        Until(ServerInteractionController.IsConnected);
        Assert.Equal(new[] { "startTwitchSession" }, _server.Requests());

        _server.Command("join alice");
        Until(() => AppData.Users.ContainsKey("alice"));
        // Requests made up to the join are counted, so only the later ones are compared.
        var updates = _server.Requests().Length;
        // Six hundred frames are ten seconds at the 60 frames per second this file counts with (14
        // * 60 below is 14 s), so updates two seconds apart make exactly five.
        Frames(600);
        // Lets the last update's request reach the server before the list is read.
        Thread.Sleep(100);
        Assert.Equal(Enumerable.Repeat("updateTwitchSession", 5), _server.Requests().Skip(updates));

        // The server is gone: the next update fails and the connection is reset, so a new
        // connect opens a session again.
        _server.Dispose();
        Until(() => !ServerInteractionController.IsConnected());
        StartServer(Config.SecretKey);
        // After the reset, a connect has to be asked for again, and it opens a session on the new
        // server.
        ServerInteractionController.ChangeConnectionAction(ServerInteractionController.ServerConnectionActionE.Connect);
        Until(ServerInteractionController.IsConnected);

        _game.QuitLevel();
        // Counted after quitting; the same count ten seconds later shows the ended session makes
        // no more requests.
        var requests = _server.Requests().Length;
        Frames(600);
        Thread.Sleep(100);
        Assert.Equal(requests, _server.Requests().Length);
    }

    [Fact]
    public void AReplySignedWithAnotherKeyIsRefused()
    {
        _server.Dispose();
        StartServer("another key");
        var console = Console.Out;
        // Console output is captured so the test can wait for the fatal-error line the game writes
        // when it refuses the reply.
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            PlayTwitchLevel();
            Until(() => log.ToString().Contains("Fatal error: Перезагрузитесь пожалуйста!"));
            // The extra frames give any retry time to show up in the request list checked below.
            Frames(200);
        }
        finally
        {
            // Restored in finally, so a timeout in Until does not leave later tests writing to the
            // captured writer.
            Console.SetOut(console);
        }
        Assert.False(ServerInteractionController.IsConnected());
        Assert.Equal(new[] { "startTwitchSession" }, _server.Requests());
    }

    [Fact]
    public void AViewerGivenAnNpcShowsTheirNameOverItAndEarnsTenPointsEvery15Seconds()
    {
        PlayTwitchLevel();
        Until(ServerInteractionController.IsConnected);
        _server.Command("join alice");
        Until(() => Guest().HasTwitchUserName());
        Assert.Contains("Guest(Clone)/TwitchUserName(Clone)/Message: ALICE", _game.Screen());

        // Fourteen seconds of frames: the viewer's first points are not yet due.
        Frames(14 * 60);
        Assert.Equal(0, AppData.Users["alice"]);
        Until(() => AppData.Users["alice"] == 10);
        // A few more frames let the +10PT bubble appear over the guest.
        Frames(10);
        Assert.Contains("Guest(Clone)/DialogBubble(Clone)/Message: +10PT", _game.Screen());
    }

    [Fact]
    public void ACoinGetsItsCodeFromTheServerAndGoesWhenAViewerPicksIt()
    {
        PlayTwitchLevel();
        Until(ServerInteractionController.IsConnected);
        GameController.Instance.twitchPointCoinController.AddPointCoin(new Vector3(40, 20, 0));
        Until(() => GameObject.Find("PointCoin(Clone)") != null);
        var coin = GameObject.Find("PointCoin(Clone)");
        Assert.Equal(new Vector3(40, 20, 0), coin.transform.position);
        var code = coin.transform.Find("Label").GetComponent<tk2dTextMesh>().text;
        Assert.Matches("^[A-Z0-9]{4}$", code);

        // The code is typed in lower case and still matches; bob never joined in this test, yet
        // the pick is answered and credits him.
        Assert.StartsWith("bob picked coin", _server.Command("pick bob " + code.ToLower()));
        // Unity's equality reports a destroyed object as null, so this waits for the coin to be
        // destroyed.
        Until(() => coin == null);
        Assert.Equal(10, AppData.Users["bob"]);
    }

    [Fact]
    public void ViewerCommandsRunTheirTreesOnTheViewersNpc()
    {
        PlayTwitchLevel();
        // The target is named BAR, which the command "move alice bar" names in lower case.
        var bar = TargetController.CreateTarget(new TargetSpawnerData { Position = new Vector2(100, 0) }, false);
        bar.name = "BAR";
        Until(ServerInteractionController.IsConnected);
        _server.Command("join alice");
        Until(() => Guest().HasTwitchUserName());
        var guest = Guest();

        // Each row pairs a viewer command with the name of the external tree it sets on alice's
        // guest.
        var trees = new[,]
        {
            { "kill alice", "TwitchKillerBeh" }, { "follow alice", "TwitchFollowBeh" }, { "dance alice", "TwitchDanceBeh" },
            { "kick alice", "TwitchKick" }, { "killrandom alice", "KillRandomFromTwitch" }, { "move alice bar", "MoveNpcTwitchBeh" }
        };
        for (var i = 0; i < trees.GetLength(0); i++)
        {
            _server.Command(trees[i, 0]);
            // The lambda reads i; it sees the right value because Until returns before the loop
            // advances i.
            Until(() => Tree(guest) == trees[i, 1]);
        }
        Assert.Same(bar, guest.GetCurrentTarget());

        _server.Command("skin alice hen");
        // The animator is read once; the skin command swaps its sprite library for one named
        // saHen.
        var animator = guest.GetNpcCompsData().AnimatorComp;
        Until(() => animator.Library != null && animator.Library.name == "saHen");
    }
}
