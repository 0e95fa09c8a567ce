/*
 * Checks how usable objects are created, placed, shown and used in the first level, with player 1
 * driving them through keys and frames run by GameRun. PlayLevel builds the object containers and
 * spawners, Create wraps UObjectsController.CreateUObj with fixed defaults, and Guest and Sign
 * look up NPCs by position and object signs by child name. UObjectsController and NpcController
 * hold static lists, so Dispose empties them before the game run is disposed.
 */
using System;
using System.IO;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Game.AchievementController;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.Objects;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Item;
using Assets.Scripts.Npc;
using Assets.Scripts.SceneObjects;
using BehaviorDesigner.Runtime;
using StandIn;
using UnityEngine;
using Xunit;
using AiType = NpcAiController.NpcAiTypeE;
using ObjType = Assets.Scripts.SceneObjects.UObjectBase.ObjectAiTypeE;

/// <summary>
/// Usable objects in the first level of a new campaign, whose scene holds the level's object
/// container (UObjectsContainer with DynamicZ and StaticZ) and NPC spawners. Player 1 plays the
/// Common class and stands at the origin.
/// </summary>
public class UsableObjectTests : IDisposable
{
    private readonly GameRun _game = new GameRun();

    public void Dispose()
    {
        // Objects and NPCs live in static lists; clearing them keeps counts such as
        // GetList().Count in the next test free of this test's objects.
        UObjectsController.DestroyAllUObject();
        NpcController.DestroyAllNpc();
        NpcController.GetNpcCacheDict().Clear();
        _game.Dispose();
    }

    /// <summary>
    /// Opens the level with the player at the origin, a guest at each position and one more guest
    /// far away, so that no kill here ends the level.
    /// </summary>
    private void PlayLevel(params Vector2[] guests)
    {
        PlayLevel(level => { }, guests);
    }

    private void PlayLevel(Action<GameObject> objects, params Vector2[] guests)
    {
        _game.PlayLevel(level =>
        {
            objects(level);
            // Dynamic objects are parented under DynamicZ and static ones under StaticZ, and the
            // electric box puts its slick under Level/Objects, so every level here builds all
            // three.
            var container = new GameObject("UObjectsContainer");
            container.transform.SetParent(level.transform, false);
            new GameObject("DynamicZ").transform.SetParent(container.transform, false);
            new GameObject("StaticZ").transform.SetParent(container.transform, false);
            new GameObject("Objects").transform.SetParent(level.transform, false);
            GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
            // The guest at (1000, 1000) is always added after the requested ones, so a test that
            // asks for no guests still gets one.
            foreach (var position in guests.Concat(new[] { new Vector2(1000, 1000) }))
                GameRun.AddSpawner(level, "Guest", AiType.Normal, position);
        });
    }

    /// <summary>
    /// Every test passes the same fixed arguments; required is the item a player needs for the
    /// object, as the locked door below shows.
    /// </summary>
    private static UObjectBase Create(string path, ObjType type, Vector2 position, bool dynamic = true,
        float z = 0f, ObjectLayout layout = null, ItemTemplate.ItemTidE required = ItemTemplate.ItemTidE.no)
    {
        return UObjectsController.CreateUObj(position, null, path, type, required, ItemTemplate.ItemTidE.no, null,
            dynamic, z, layout);
    }

    private static NpcBase Guest(float x, float y)
    {
        // A guest spawned at (x, y) has its ray-cast position at depth 90; Single fails unless
        // exactly one NPC matches.
        return NpcController.GetNpcList().Single(e => e.GetReyCastPosition() == new Vector3(x, y, 90));
    }

    private static GameObject Sign(UObjectBase uobj)
    {
        return uobj.Clip.transform.Find("UObjSign").gameObject;
    }

    [Fact]
    public void CreateUObjPlacesTheObjectOfItsTypeInItsContainerAtItsDepth()
    {
        PlayLevel();
        // Unlike Create, this passes Trap as the last argument, and that value becomes the clip's
        // tag.
        var gas = UObjectsController.CreateUObj(new Vector2(40, 10), null, "Gas", ObjType.GasTrap,
            ItemTemplate.ItemTidE.no, ItemTemplate.ItemTidE.no, null, true, 0f, null, "Trap");
        // The object type, not the path, picks the class: GasTrap gives UObjGasAi.
        Assert.IsType<UObjGasAi>(gas);
        Assert.Equal("Gas", gas.Clip.name);
        Assert.Equal("Trap", gas.Clip.tag);
        Assert.Same(GameObject.Find("AssetRoot/Level/UObjectsContainer/DynamicZ").transform, gas.Clip.transform.parent);
        // A dynamic object given z 0 ends up at depth 90.01, not at the z passed.
        Assert.Equal(new Vector3(40, 10, 90.01f), gas.Clip.transform.position);
        Assert.Same(gas, UObjectsController.GetUObjFromObject(gas.Clip));

        // A static object keeps the z it is given, here 5, and goes under StaticZ.
        var trash = Create("Trash", ObjType.HideBody, new Vector2(0, 50), false, 5f);
        Assert.Same(GameObject.Find("AssetRoot/Level/UObjectsContainer/StaticZ").transform, trash.Clip.transform.parent);
        Assert.Equal(5f, trash.Clip.transform.position.z);

        // A layout pins the item just in front of its base object, the wall Level/Walls/Wall1.
        var walls = new GameObject("Walls");
        walls.transform.SetParent(GameObject.Find("AssetRoot/Level").transform, false);
        var wall = new GameObject("Wall1").AddComponent<tk2dSprite>();
        wall.transform.SetParent(walls.transform, false);
        wall.transform.position = new Vector3(0, 80, 7);
        var layout = new GameObject("Layout").AddComponent<ObjectLayout>();
        layout.BaseContainerName = "Walls";
        layout.BaseObjName = "Wall1";
        layout.ZShift = -0.01f;
        var poster = Create("Gas", ObjType.BillBoard, new Vector2(0, 75), true, 0f, layout);
        // The depth is the wall's 7, less 0.0001, plus the layout's ZShift of -0.01, giving
        // 6.9899, which is compared to five decimals.
        Assert.Equal(7f - 0.0001f - 0.01f, poster.Clip.transform.position.z, 5);

        // A path with no clip under Objects/ makes CreateUObj return null and log the missing
        // path.
        var log = GameRun.Log(() => Assert.Null(Create("Nothing", ObjType.GasTrap, Vector2.zero)));
        Assert.Contains("Clip is null: Objects/Nothing", log);
        // Only the gas trap, the trash and the poster are listed; the failed create added nothing.
        Assert.Equal(3, UObjectsController.GetList().Count);
    }

    [Fact]
    public void ThePlayerInRangeSetsOffTheTrapWhichKillsTheGuestNearItAndTheUseIsReported()
    {
        // The trap spawner stands at (15, 0), near the player at the origin, and the guest it
        // should kill stands at (15, 40).
        PlayLevel(level => GameRun.AddObjectSpawner(level, "Gas", ObjType.GasTrap, new Vector2(15, 0)), new Vector2(15, 40));
        var gas = UObjectsController.GetUObjFromListByType(ObjType.GasTrap);
        var lockedDoor = Create("Trash", ObjType.DoorWithColiderLocked, new Vector2(-60, 0), true, 0f, null,
            ItemTemplate.ItemTidE.CopPlayerHandCuffs);

        // The signs of the objects show, but not over a door no player has the key for.
        UObjectsController.ShowAllTypeSign();
        Assert.True(Sign(gas).activeSelf);
        Assert.False(Sign(lockedDoor).activeSelf);
        UObjectsController.HideAllTypeSign();
        Assert.False(Sign(gas).activeSelf);

        _game.Run("frames 20");
        // Twenty frames put player 1, at index 0, in range of the trap.
        Assert.True(gas.IsPlayerInRangeId[0]);
        Assert.Equal("GasTrap", GameController.Instance.GetStatusBarConroller().transform
            .Find("Player1/IteractionSign/Text").GetComponent<tk2dTextMesh>().text);

        // Space uses the trap in range; the log captured during the key press holds the player's
        // new state.
        var log = GameRun.Log(() => _game.Run("key Space"));
        Assert.True(Guest(15, 40).StatusData.IsDead);
        Assert.False(NpcController.GetPlayer(1).StatusData.IsDead);
        Assert.Equal("Use", gas.Clip.GetComponent<tk2dSpriteAnimator>().CurrentClipName);
        Assert.Contains("eNewState=UseTrap", log);
    }

    [Fact]
    public void APlayerWhoCannotUseTrapsGetsNoSignAtATrapButStillSeesHisItem()
    {
        // Completing the game opens the policeman, who uses no traps and carries handcuffs.
        _game.Start();
        // Start runs twice: the first pass records the completed game, and the second starts a new
        // campaign in which the policeman can be chosen.
        _game.Run("key Return", "key Return", "frames 2");
        AchievementController.Instance.ProcessAchievement(SteamStatsAndAchievements.EClientGameState.CompleteGame);
        _game.Run("frames 2");
        _game.Start();
        _game.Run("key Return", "key Return", "key Return", "frames 1");
        _game.ChooseClass(NpcStatusData.PlayerTypeE.Policeman);
        _game.ChooseLevel(level =>
        {
            // This level builds only DynamicZ, which is enough for its one dynamic trap.
            var container = new GameObject("UObjectsContainer");
            container.transform.SetParent(level.transform, false);
            new GameObject("DynamicZ").transform.SetParent(container.transform, false);
            GameRun.AddObjectSpawner(level, "Gas", ObjType.GasTrap, new Vector2(15, 0));
            GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(1000, 1000));
        }, "key Return");
        _game.Run("frames 20");
        // The trap is as close to the origin as in the Common player's test, yet this player is
        // never counted as in range.
        Assert.False(UObjectsController.GetUObjFromListByType(ObjType.GasTrap).IsPlayerInRangeId[0]);
        Assert.Contains("Player1/ItemSign/Text: COPPLAYERHANDCUFFS", _game.Screen());
    }

    [Fact]
    public void TheElectricBoxLaysItsSlickWhichKillsTheGuestOnIt()
    {
        PlayLevel(level => GameRun.AddObjectSpawner(level, "ElectricBox", ObjType.ElectricBoxTrap, new Vector2(20, 15)), new Vector2(0, -20));
        // The frames before Space put the player in range, and the frames after it let the slick
        // spawn and kill.
        _game.Run("frames 20", "key Space", "frames 20");
        Assert.NotNull(GameObject.Find("AssetRoot/Level/Objects/ElectricitySlickInst(Clone)"));
        Assert.True(Guest(0, -20).StatusData.IsDead);
        Assert.False(NpcController.GetPlayer(1).StatusData.IsDead);
    }

    [Fact]
    public void ACarriedBodyDroppedAtAHideBodyObjectIsHiddenInIt()
    {
        PlayLevel(new Vector2(10, 0));
        var body = Guest(10, 0);
        // The guest is marked dead directly, so it can be carried without a kill.
        body.StatusData.IsDead = true;
        var trash = Create("Trash", ObjType.HideBody, new Vector2(0, 15));
        _game.Run("frames 20");

        // Holding R for twenty frames picks up the nearby body; while it is carried, the trash
        // shows its hide sign.
        Engine.HoldKey(KeyCode.R);
        _game.Run("frames 20");
        Assert.Same(body, NpcController.GetPlayer(1).StatusData.CarriedBody);
        Assert.True(Sign(trash).activeSelf);
        Assert.Equal("UObjTrashSign", Sign(trash).GetComponent<tk2dSpriteAnimator>().CurrentClipName);

        // Releasing R drops the body at the trash within one frame: the body is covered, its clip
        // is deactivated and the sign goes away.
        Engine.ReleaseKey(KeyCode.R);
        _game.Run("frames 1");
        Assert.True(body.StatusData.IsCovered);
        Assert.False(body.GetNpcCompsData().Clip.activeSelf);
        Assert.False(Sign(trash).activeSelf);
    }

    [Fact]
    public void AnObjectLockingItsNodesSendsTheNpcHeadingThereBackToItsDefaultBehaviour()
    {
        PlayLevel(new Vector2(200, 0));
        var guest = Guest(200, 0);
        var table = Create("BlockTable", ObjType.BlockTable, new Vector2(15, 0));
        // Targeting (30, 0) makes the guest head for a node, which is then read back as its
        // current target.
        NpcController.SetNpcTarget(guest, new Vector2(30, 0));
        var node = guest.GetCurrentTarget();
        // A second target far from the table shows that only the nodes near the table are locked.
        var far = TargetController.CreateTarget(new TargetSpawnerData { Position = new Vector2(300, 0) }, false);
        // The guest walks there on a tree of its own, with a default one to go back to.
        var defaultTree = (ExternalBehavior)ScriptableObject.CreateInstance(typeof(ExternalBehaviorTree));
        // The first tree runs now; the second is the default the guest is sent back to.
        guest.BaseAiComp.SetupBehaviours((ExternalBehavior)ScriptableObject.CreateInstance(typeof(ExternalBehaviorTree)), defaultTree);
        var behavior = guest.BaseAiComp.GetComponent<BehaviorTree>();
        _game.Run("frames 20");

        // The player at the origin, in range of the table at (15, 0) after twenty frames, uses it
        // with Space.
        _game.Run("key Space");
        Assert.True(node.Locked);
        Assert.True(node.IsMasked());
        Assert.False(far.Locked);
        // The guest is switched back to that very default tree instance.
        Assert.Same(defaultTree, behavior.ExternalBehavior);
        Assert.True(table.Clip.transform.Find("Used").gameObject.activeSelf);
        // A used table is used once.
        Assert.False(table.CanBeUsed());
    }
}
