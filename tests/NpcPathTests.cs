/*
 * Plays small levels in which NPCs walk to targets through yacht areas, and checks pathfinding,
 * teleport nodes, suspicion, arrests, the cop's chase timer and which behaviour tree an NPC runs.
 * PlayLevel adds two area boxes, Stern open and Tailgate tagged Locked, and then runs the spawner
 * actions that each test passes in. WalkUntilArrived runs single frames until the AI path reports
 * completion and returns the positions visited, which the tests search for the frame of a teleport
 * jump. Tree reads the name of the external behaviour an NPC's BehaviorTree runs. Dispose resets
 * the static and singleton state that the tests change: NPCs, targets, the arrested NPC, the chase
 * timer and the path failure switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Npc;
using BehaviorDesigner.Runtime;
using Pathfinding;
using UnityEngine;
using Xunit;
using AiType = NpcAiController.NpcAiTypeE;

/// <summary>
/// NPCs walking to their targets, suspicion and the police, and the behaviour trees they are
/// given: the first level of a new campaign, whose scene holds NPC spawners and two areas of a
/// yacht under AssetRoot/Level, the Tailgate (y 100 to 200) entered only through teleport nodes.
/// </summary>
public class NpcPathTests : IDisposable
{
    /// <summary>
    /// A new GameRun for each test instance. No level is played until a test calls PlayLevel.
    /// </summary>
    private readonly GameRun _game = new GameRun();

    public void Dispose()
    {
        // The NPC list, the cache, the targets and the GameController settings all outlive the
        // GameRun. Each one is reset here because a test may have left it changed.
        NpcController.DestroyAllNpc();
        NpcController.GetNpcCacheDict().Clear();
        TargetController.DestroyAllTarget();
        GameController.Instance.SetPoliceArrestNpc(null);
        GameController.Instance.CopMaxChaseTimer = 0;
        // The flag is static on Seeker. If it stayed set, every path in later tests would fail.
        Seeker.FailPathsForTests = false;
        _game.Dispose();
    }

    private void PlayLevel(params Action<GameObject>[] spawners)
    {
        // Areas is built first, so the area boxes exist before any spawner action runs.
        _game.PlayLevel(level =>
        {
            var areas = new GameObject("Areas");
            areas.transform.SetParent(level.transform, false);
            AddArea(areas, AreaManager.Areas.Yacht_Stern, 0f);
            // The Locked tag on Tailgate is what makes an NPC reach it only through a teleport
            // node, while Stern is walked into directly.
            AddArea(areas, AreaManager.Areas.Yacht_Tailgate, 150f).tag = "Locked";
            foreach (var spawner in spawners)
                spawner(level);
        });
    }

    private static GameObject AddArea(GameObject areas, AreaManager.Areas area, float y)
    {
        var zone = new GameObject(area.ToString());
        zone.transform.SetParent(areas.transform, false);
        // The box is 500 by 100, centred at x 150, so it spans x -100 to 400. Stern covers y -50
        // to 50 and Tailgate covers y 100 to 200.
        zone.transform.position = new Vector3(150, y, 0);
        zone.AddComponent<BoxCollider>().size = new Vector3(500, 100, 10);
        return zone;
    }

    private static Action<GameObject> Spawner(string key, AiType type, Vector2 position)
    {
        // The action is deferred, so PlayLevel can run it inside the level build after the areas
        // exist.
        return level => GameRun.AddSpawner(level, key, type, position);
    }

    private static NpcBase Npc(AiType type)
    {
        // Single throws unless exactly one NPC of that AI type exists, so each test spawns only
        // one NPC of each type it looks up.
        return NpcController.GetNpcList().Single(e => e.StatusData.NpcAiType == type);
    }

    private static TargetMono AddTeleport(string label, Vector2 node, Vector2 destination)
    {
        // The node is an ordinary target at the node position. Giving it a TeleportDestination
        // makes it a teleport from that node to the destination.
        var teleport = TargetController.CreateTarget(new TargetSpawnerData { Position = node }, false);
        teleport.name = label;
        teleport.TeleportDestination = new GameObject(label + "Destination").transform;
        teleport.TeleportDestination.position = destination;
        return teleport;
    }

    /// <summary>
    /// Runs frame by frame until the NPC's path completes, and returns the points it stood on.
    /// </summary>
    private List<Vector2> WalkUntilArrived(NpcBase npc, int maxFrames)
    {
        var arrived = 0;
        // This replaces whatever completion callback the path had, and counts completions from now
        // on.
        npc.BaseAiComp.AiPath.OnPathCompleteAction = () => arrived++;
        var points = new List<Vector2>();
        // The loop stops on the first completion or after maxFrames. Each recorded point is the
        // NPC's position after that frame, with z dropped.
        for (var i = 0; i < maxFrames && arrived == 0; i++)
        {
            _game.Run("frames 1");
            points.Add(npc.GetReyCastPosition());
        }
        // Ten more frames are run before the check, so a second completion, such as a repeated
        // arrival, makes the assertion fail.
        _game.Run("frames 10");
        Assert.Equal(1, arrived);
        return points;
    }

    private static string Tree(NpcBase npc)
    {
        var behavior = npc.BaseAiComp.GetComponent<BehaviorTree>();
        // A missing tree component, a disabled tree and a tree with no external behaviour all give
        // null. Comparisons against a name then fail for all three alike.
        if (behavior == null || !behavior.enabled || behavior.ExternalBehavior == null)
            return null;
        return behavior.ExternalBehavior.name;
    }

    [Fact]
    public void AnNpcWhosePathIsNotFoundAsksAgainAndSetsOffOnceOneIs()
    {
        PlayLevel(Spawner("Guest", AiType.Normal, Vector2.zero), level => GameRun.AddNodeSpawner(level, "Bar", new Vector2(300, 0)));
        var guest = Npc(AiType.Normal);
        // Paths now fail, so the target is accepted but the guest has no path to follow.
        Seeker.FailPathsForTests = true;
        Assert.True(NpcController.SetNpcTarget(guest, TargetController.GetAllTargets().Single(e => e.name.StartsWith("Bar")).gameObject));
        _game.Run("frames 10");
        // After 10 frames the guest still stands at its spawn point, because no path was found.
        Assert.Equal(Vector2.zero, (Vector2)guest.GetReyCastPosition());
        Seeker.FailPathsForTests = false;
        // Once paths succeed again, the guest must arrive within 400 frames without a new call to
        // SetNpcTarget.
        WalkUntilArrived(guest, 400);
    }

    [Fact]
    public void SetNpcTargetWalksTheNpcThereAndIntoALockedAreaThroughItsTeleportNode()
    {
        PlayLevel(Spawner("Guest", AiType.Normal, Vector2.zero), level => GameRun.AddNodeSpawner(level, "Bar", new Vector2(300, 0)));
        var guest = Npc(AiType.Normal);
        var target = TargetController.GetAllTargets().Single(e => e.name.StartsWith("Bar"));
        // The teleport lies on the direct route to the bar. It goes from (200, 0) in Stern to
        // (200, 150) in Tailgate.
        AddTeleport("StairsUp", new Vector2(200, 0), new Vector2(200, 150));

        Assert.True(NpcController.SetNpcTarget(guest, target.gameObject));
        Assert.Same(guest, target.CurrentNpc);
        var points = WalkUntilArrived(guest, 400);
        // The first walk stays at y 0 the whole way. A teleport node on the route is not used when
        // both ends are in the same area.
        Assert.All(points, e => Assert.Equal(0f, e.y, 3));
        Assert.True(Vector2.Distance(new Vector2(300, 0), guest.GetReyCastPosition()) <= 2f);

        // The new point lies inside the locked Tailgate. Setting it frees the bar target and gives
        // the guest a target whose Location is Tailgate.
        NpcController.SetNpcTarget(guest, new Vector2(50, 150));
        Assert.False(target.IsBusy);
        Assert.Equal(AreaManager.Areas.Yacht_Tailgate, guest.GetCurrentTarget().Location);
        points = WalkUntilArrived(guest, 400);
        // The jump is the first frame with y above 0. The frame before it must be at the node, and
        // the jump frame must be exactly at the destination, with no walking in between.
        var jump = points.FindIndex(e => e.y > 0);
        Assert.All(points.Take(jump), e => Assert.Equal(0f, e.y, 3));
        Assert.True(Vector2.Distance(new Vector2(200, 0), points[jump - 1]) <= 2f);
        Assert.Equal(new Vector2(200, 150), points[jump]);
        Assert.True(Vector2.Distance(new Vector2(50, 150), guest.GetReyCastPosition()) <= 2f);
        // At y 150 the NPC's z is 90.15, which follows the same 90 + y × 0.001 depth seen for
        // props.
        Assert.Equal(90.15f, guest.GetReyCastPosition().z, 2);
        Assert.Equal(AreaManager.Areas.Yacht_Tailgate, guest.GetArea());
    }

    [Fact]
    public void AnNpcLeavesALockedAreaThroughTheNodeInItAndTakesNoTeleportWithinAnArea()
    {
        // The guest starts inside Tailgate, and the two teleports below link that area and Stern
        // in each direction.
        PlayLevel(Spawner("Guest", AiType.Normal, new Vector2(300, 150)));
        var guest = Npc(AiType.Normal);
        AddTeleport("StairsUp", new Vector2(200, 0), new Vector2(200, 150));
        AddTeleport("StairsDown", new Vector2(100, 150), new Vector2(100, 0));

        NpcController.SetNpcTarget(guest, new Vector2(250, 150));
        // A walk within the locked area keeps y at 150 and ignores both teleports.
        Assert.All(WalkUntilArrived(guest, 200), e => Assert.Equal(150f, e.y, 3));

        NpcController.SetNpcTarget(guest, new Vector2(0, 0));
        var points = WalkUntilArrived(guest, 400);
        // Leaving Tailgate goes through StairsDown, the node inside it. The guest jumps from (100,
        // 150) straight to (100, 0) and then walks to the origin.
        var jump = points.FindIndex(e => e.y < 150);
        Assert.True(Vector2.Distance(new Vector2(100, 150), points[jump - 1]) <= 2f);
        Assert.Equal(new Vector2(100, 0), points[jump]);
        Assert.True(Vector2.Distance(Vector2.zero, guest.GetReyCastPosition()) <= 2f);
    }

    [Fact]
    public void AWitnessInPanicRunsItsTreeAndAnArrestSendsTheCopAfterThePlayer()
    {
        PlayLevel(Spawner("Guest", AiType.Normal, new Vector2(50, 0)), Spawner("Guest", AiType.Cop, new Vector2(-50, 0)),
            Spawner("Player", AiType.Player, Vector2.zero));
        var witness = Npc(AiType.Normal);
        var cop = NpcController.GetCop();
        var player = NpcController.GetPlayer(1);

        // Both changes report success, and afterwards SuspVal is 80 without panic. The next change
        // of 20 is what sets panic and switches the tree.
        Assert.True(NpcController.ChangeSuspicionVal(witness, 70));
        Assert.True(NpcController.ChangeSuspicionVal(witness, 50));
        Assert.Equal(80, witness.StatusData.SuspVal);
        Assert.False(witness.StatusData.IsPanic);
        Assert.NotEqual("SuspiciousPanicBeh", Tree(witness));
        NpcController.ChangeSuspicionVal(witness, 20);
        Assert.True(witness.StatusData.IsPanic);
        Assert.Equal("SuspiciousPanicBeh", Tree(witness));

        // The witness, right of the player, turns left to point the player out to the police.
        NpcController.PointFingerToKiller(witness, player);
        Assert.True(witness.StatusData.IsFlipped);
        Assert.Same(player, GameController.Instance.PoliceArrestNpc);
        Assert.True(player.StatusData.IsHandcuffs);
        Assert.Equal("ArrestTargetBeh", Tree(cop));
        // Pointing out the player names him for arrest, handcuffs him, gives the cop
        // ArrestTargetBeh and sets the chase timer to 300.
        Assert.Equal(300, GameController.Instance.CopMaxChaseTimer);

        // Retargeting the cop to the witness leaves the arrest on the player and does not handcuff
        // the witness.
        NpcController.Instance.ChangeCopCurrTarget(witness);
        Assert.Same(player, GameController.Instance.PoliceArrestNpc);
        Assert.False(witness.StatusData.IsHandcuffs);
    }

    [Fact]
    public void ACopsChaseEndsAfterTheChaseTimer()
    {
        PlayLevel(Spawner("Guest", AiType.Cop, new Vector2(-500, 0)), Spawner("Player", AiType.Player, Vector2.zero));
        var cop = NpcController.GetCop();
        var player = NpcController.GetPlayer(1);
        // The difficulty increase is what raises the chase timer to 300 ticks. With chase set, the
        // cop's path ends on that timer rather than when it reaches the player.
        NpcController.IncreaseCopChaseDifficulty();
        cop.NpcSlaveReceiver.chase = true;
        var finished = 0;
        // The cop's path is aimed at the player's clip transform, and completion is counted
        // through the callback.
        cop.BaseAiComp.AiPath.SetTarget(player.GetNpcCompsData().Clip.transform, true);
        cop.BaseAiComp.AiPath.OnPathCompleteAction = () => finished++;

        // The chase timer is now 300 physics ticks (6 s): 300 frames (5 s) are too few.
        _game.Run("frames 300");
        Assert.Equal(0, finished);
        // The cop has moved right from its spawn point, so it is chasing, but it has not finished.
        Assert.True(cop.GetReyCastPosition().x > -500);
        _game.Run("frames 80");
        Assert.Equal(1, finished);
    }

    [Fact]
    public void TakingTheMerchantsItemRunsTheMerchantsFinishTreeOnlyOnTheMerchant()
    {
        PlayLevel(Spawner("Guest", AiType.Merchant, new Vector2(50, 0)), Spawner("Guest", AiType.Normal, new Vector2(-50, 0)));

        // A Normal guest is spawned next to the merchant so that the test can show the finish tree
        // is not given to every NPC.
        NpcController.Instance.TakeItemFromMerchant();
        Assert.Equal("ItemMerchantFinish", Tree(Npc(AiType.Merchant)));
        Assert.NotEqual("ItemMerchantFinish", Tree(Npc(AiType.Normal)));
    }
}
