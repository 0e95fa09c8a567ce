/*
 * Builds one level scene in code and checks how its props behave: depth sorting of sprites, the
 * cash that the thief scatters, and the yacht's sinking stages with their effects on guests,
 * targets, the boat and the police. The constructor stores a builder that lays out the props,
 * object containers, yacht areas, yacht stages, a boat and the NPC spawners under the level root,
 * then plays it through GameRun. The same builder is replayed when a test returns to the level, so
 * every test starts from the same layout. Tests reach objects by their path below AssetRoot/Level
 * and NPCs by their spawn position. Dispose empties the static controllers before the GameRun is
 * disposed.
 */
using System;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Controllers.Objects;
using Assets.Scripts.Controllers.Objects.YachtSinking;
using Assets.Scripts.Controllers.UObjects;
using Assets.Scripts.Core.ParticlesSystem;
using Assets.Scripts.Item;
using Assets.Scripts.Npc;
using Assets.Scripts.SceneObjects;
using UnityEngine;
using Xunit;
using AiType = NpcAiController.NpcAiTypeE;
using ObjType = Assets.Scripts.SceneObjects.UObjectBase.ObjectAiTypeE;

/// <summary>
/// The props of a level in the first level of a new campaign, whose scene holds what a level
/// scene does: the props (Objects, with its DynamicZ and StaticZ sprites and ObjectController),
/// the object containers, the yacht's stages with its SinkingController, its areas and a boat, and
/// NPC spawners, one of them the police boat's, inactive until it is launched. Player 1 plays the
/// Common class.
/// </summary>
public class LevelPropsTests : IDisposable
{
    /// <summary>
    /// Drives the game for these tests: it plays levels, runs frames and keys, and reads the
    /// screen.
    /// </summary>
    private readonly GameRun _game = new GameRun();
    /// <summary>
    /// Kept as a field so that the return-to-level test can hand the very same layout to
    /// ChooseLevel.
    /// </summary>
    private readonly Action<GameObject> _buildLevel;

    public LevelPropsTests()
    {
        _buildLevel = level =>
        {
            // The ObjectController sits on Objects, and the DynamicZ and StaticZ children below it
            // hold the sprites whose z the first test checks.
            var objects = Add(level, "Objects", Vector2.zero).AddComponent<ObjectController>();
            var dynamicZ = Add(objects.gameObject, "DynamicZ", Vector2.zero);
            // The wall stands in StaticZ at an explicit z of 7; the pillow's layout refers to it
            // by the container path and name set below.
            Add(Add(objects.gameObject, "StaticZ", Vector2.zero), "Wall", new Vector3(0, 100, 7)).AddComponent<tk2dSprite>();
            Add(dynamicZ, "Bed", new Vector2(0, 50)).AddComponent<tk2dSprite>();
            // The pillow is given both a sprite and an ObjectLayout, so its z is taken from its
            // base object and not from its height.
            var pillow = Add(dynamicZ, "Pillow", new Vector2(0, 40)).AddComponent<tk2dSprite>().gameObject.AddComponent<ObjectLayout>();
            pillow.BaseContainerName = "Objects/StaticZ";
            pillow.BaseObjName = "Wall";
            pillow.ZShift = -0.01f;
            // Repository gets no tk2dSprite of its own; only its cash children do, and each of
            // them carries a CashEm emitter.
            var repository = Add(dynamicZ, "Repository", new Vector2(100, -20));
            foreach (var cash in new[] { "Cash_a", "Cash_b" })
                Add(Add(repository, cash, new Vector2(100, -20)).AddComponent<tk2dSprite>().gameObject, "CashEm", Vector2.zero)
                    .AddComponent<ZennerelEmitter>();

            // An empty UObjectsContainer with its own DynamicZ and StaticZ is laid out next to
            // Objects, as a level scene has it.
            var container = Add(level, "UObjectsContainer", Vector2.zero);
            Add(container, "DynamicZ", Vector2.zero);
            Add(container, "StaticZ", Vector2.zero);
            var areas = Add(level, "Areas", Vector2.zero);
            // Both yacht areas are 200 by 100 boxes. Tailgate is centred at y 150 and so spans y
            // 100 to 200; Stern spans y 250 to 350.
            Add(areas, "Yacht_Tailgate", new Vector2(0, 150)).AddComponent<BoxCollider>().size = new Vector3(200, 100, 10);
            Add(areas, "Yacht_Stern", new Vector2(0, 300)).AddComponent<BoxCollider>().size = new Vector3(200, 100, 10);
            // Stage0 to Stage2 hang under the SinkingController, which the sinking test reaches
            // through SinkingController.Instance.
            var yacht = Add(level, "Yacht", Vector2.zero).AddComponent<SinkingController>();
            foreach (var stage in new[] { "Stage0", "Stage1", "Stage2" })
                Add(yacht.gameObject, stage, Vector2.zero).AddComponent<tk2dSprite>();
            // The boat is found by name in the sinking test, which expects it to be gone 30 frames
            // after the first stage.
            Add(level, "Boat", new Vector2(-300, 200)).AddComponent<NpcVehicleBaseAi>().VehicleAiType =
                NpcVehicleBaseAi.VehicleAiTypeE.BoatHorizontal;

            // The spawner positions matter, because Guest finds an NPC by its exact position. The
            // sleeper stands at (0, 150), two guests share (500, 0) and the cop stands at (300,
            // 150).
            GameRun.AddSpawner(level, "Player", AiType.Player, new Vector2(-500, 0));
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(0, 150));
            // The last argument is the number of NPCs the spawner makes. Here it makes two guests,
            // and the sinking test uses each of them once.
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(500, 0), 2);
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(1000, 1000));
            GameRun.AddSpawner(level, "Guest", AiType.Cop, new Vector2(300, 150));
            // The cop spawner is looked up by the name CopSpawner, renamed PoliceBoatHor and
            // deactivated after the other spawners are set up, so that the police stays out of
            // play until the sinking launches it.
            var police = level.transform.Find("CopSpawner").gameObject;
            police.name = "PoliceBoatHor";
            police.SetActive(false);
        };
        // The level is played at once, so every test starts inside the running level.
        _game.PlayLevel(_buildLevel);
    }

    public void Dispose()
    {
        // These controllers are static and outlive the GameRun. Props, NPCs, the NPC cache and
        // targets are cleared here so that none of them leak into the next test.
        UObjectsController.DestroyAllUObject();
        NpcController.DestroyAllNpc();
        NpcController.GetNpcCacheDict().Clear();
        TargetController.DestroyAllTarget();
        _game.Dispose();
    }

    private static GameObject Add(GameObject parent, string name, Vector3 position)
    {
        // The object is parented with worldPositionStays false and then given a world position. A
        // Vector2 argument becomes a z of 0, and the wall's (0, 100, 7) keeps its z of 7.
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.transform.position = position;
        return go;
    }

    private static GameObject Find(string path)
    {
        // Every path is taken relative to the level root that GameRun builds, AssetRoot/Level.
        return GameObject.Find("AssetRoot/Level/" + path);
    }

    private static NpcBase Guest(float x, float y)
    {
        // Spawned NPCs stand at a z of 90, so the match is on (x, y, 90). First returns the
        // earliest match, which is how two calls at (500, 0) pick out both guests of that spawner
        // in turn.
        return NpcController.GetNpcList().First(e => e.GetReyCastPosition() == new Vector3(x, y, 90));
    }

    /// <summary>
    /// A prop of the yacht in the level's StaticZ, created as the level creates its objects.
    /// </summary>
    private static UObjectBase Create(string path, ObjType type)
    {
        // The prop is made at (0, 150), inside the Yacht_Tailgate area, with the given prefab path
        // and object type.
        return UObjectsController.CreateUObj(new Vector2(0, 150), null, path, type, ItemTemplate.ItemTidE.no,
            ItemTemplate.ItemTidE.no, null, false, 5f, null);
    }

    [Fact]
    public void ObjectControllerSortsTheDynamicSpritesByTheirHeightAndALayoutPinsAnItemBeforeItsBase()
    {
        // Taken from these expectations, a dynamic sprite's z is 90 plus its y times 0.001. The
        // bed at y 50 gets 90.05, and Cash_a at y -20 gets 89.98.
        Assert.Equal(90.05f, Find("Objects/DynamicZ/Bed").transform.position.z, 5);
        Assert.Equal(89.98f, Find("Objects/DynamicZ/Repository/Cash_a").transform.position.z, 5);
        // Repository has no sprite, and its z stays at 0 even though its children are sorted.
        Assert.Equal(0f, Find("Objects/DynamicZ/Repository").transform.position.z);
        // The pillow lies on the wall, just in front of it, whatever its height.
        Assert.Equal(7f - 0.0001f - 0.01f, Find("Objects/DynamicZ/Pillow").transform.position.z, 5);
    }

    [Fact]
    public void TheThiefScattersTheCashAgainAfterAReturnToTheLevelAndItsEmittersStopWhenHeGoesOut()
    {
        // The first scatter is checked on one pile only; its purpose is to leave the level in a
        // scattered state before the quit.
        ThiefFunc.CashScattered();
        Assert.Equal("cash_1a", Find("Objects/DynamicZ/Repository/Cash_a").GetComponent<tk2dSprite>().CurrentSprite.name);
        // Pause, QUIT, MAIN MENU, then CONTINUE, CLASSIC and the level on the board.
        _game.QuitLevel();
        // ChooseLevel rebuilds the scene with the stored builder. Objects found before the quit
        // are not reused, and both piles are looked up again below.
        _game.ChooseLevel(_buildLevel, "key Return", "key Return", "frames 1", "key Return");
        var cashA = Find("Objects/DynamicZ/Repository/Cash_a");
        var cashB = Find("Objects/DynamicZ/Repository/Cash_b");

        ThiefFunc.CashScattered();
        Assert.Equal("cash_1a", cashA.GetComponent<tk2dSprite>().CurrentSprite.name);
        Assert.Equal("cash_1b", cashB.GetComponent<tk2dSprite>().CurrentSprite.name);
        // GetEmmState(false) reports whether each pile's CashEm emitter is running after the
        // scatter in the rebuilt level.
        Assert.True(cashA.transform.Find("CashEm").GetComponent<ZennerelEmitter>().GetEmmState(false));
        Assert.True(cashB.transform.Find("CashEm").GetComponent<ZennerelEmitter>().GetEmmState(false));

        // Going out turns both emitters off again, while the sprites keep their scattered frames.
        ThiefFunc.ThiefGoOut();
        Assert.False(cashA.transform.Find("CashEm").GetComponent<ZennerelEmitter>().GetEmmState(false));
        Assert.False(cashB.transform.Find("CashEm").GetComponent<ZennerelEmitter>().GetEmmState(false));
    }

    [Fact]
    public void TheSinkingYachtWakesAndCastsOutItsGuestsDrownsTheOthersAndCallsThePolice()
    {
        // Props made here before the first stage are the ones the stage acts on: the window lights
        // play Crack and the smoke emitters start.
        var lights = Create("YachtWindowLights", ObjType.YachtWindowsLights);
        var smoke = new[] { Create("YachtSmoke", ObjType.YachtSmoke), Create("YachtSmokeBig", ObjType.YachtSmoke) };
        // onDeck stands on the yacht at (50, 150) inside Tailgate, and ashore stands at (0, 40)
        // outside both areas. The sleeper is meant to be moved from the first to the second.
        var onDeck = TargetController.CreateTarget(new TargetSpawnerData { Position = new Vector2(50, 150) }, false);
        var ashore = TargetController.CreateTarget(new TargetSpawnerData { Position = new Vector2(0, 40) }, false);
        var sleeper = Guest(0, 150);
        sleeper.StatusData.IsDrunkSleep = true;
        // The drunk sleeper is bound to onDeck, so that the stage has to wake him, give him ashore
        // as his target and mask onDeck.
        TargetController.SetTargetNpc(onDeck, sleeper);
        var stage1 = Find("Yacht").transform.Find("Stage1").gameObject;

        // The first stage activates Stage1 at alpha 0 and fades it in. By frame 30 it is fully
        // opaque, Stage0 is hidden and the boat is destroyed.
        SinkingController.Instance.ShowStage(SinkingController.YachtStage.First);
        Assert.True(stage1.activeSelf);
        Assert.Equal(0f, stage1.GetComponent<tk2dSprite>().color.a);
        Assert.False(sleeper.StatusData.IsDrunkSleep);
        Assert.Same(ashore, sleeper.GetCurrentTarget());
        Assert.True(onDeck.IsMasked());
        // The police arrives at the cop spawner's own position, (300, 150), although that spawner
        // was deactivated in the builder.
        Assert.Equal(new Vector3(300, 150, 90), NpcController.GetCop().GetReyCastPosition());
        Assert.Equal("Crack", lights.Clip.GetComponent<tk2dSpriteAnimator>().CurrentClipName);
        Assert.All(smoke, e => Assert.True(e.Clip.GetComponentInChildren<ZennerelEmitter>().GetEmmState(false)));

        // Someone who climbs aboard later is not sent away: the sinking kills him after 60 frames.
        var late = Guest(500, 0);
        // The second guest at (500, 0) is moved to (-50, 180), which is inside Tailgate, after the
        // stage has already sent the others away.
        late.SetPostion(new Vector3(-50, 180, 90));
        _game.Run("frames 30");
        Assert.True(Find("Boat") == null);
        Assert.Equal(1f, stage1.GetComponent<tk2dSprite>().color.a);
        Assert.False(Find("Yacht").transform.Find("Stage0").gameObject.activeSelf);
        // After 30 frames the sleeper's area reads Null, so he is no longer inside any yacht area,
        // while the late guest is still alive.
        Assert.Equal(AreaManager.Areas.Null, sleeper.GetArea());
        Assert.False(late.StatusData.IsDead);
        _game.Run("frames 30");
        Assert.True(late.StatusData.IsDead);
        Assert.False(sleeper.StatusData.IsDead);
        // The score text is read from the rendered screen after the death of the late guest.
        Assert.Contains("ScoreText: 23", _game.Screen());

        // The second stage sinks the stern; it joins the damage 50 frames later.
        var stern = Guest(500, 0);
        // With the first guest at (500, 0) moved away, Guest returns the other one, which is then
        // placed at (0, 300) inside Yacht_Stern.
        stern.SetPostion(new Vector3(0, 300, 90));
        SinkingController.Instance.ShowStage(SinkingController.YachtStage.Second);
        _game.Run("frames 30");
        // The second stage hides Stage1 within 30 frames. The stern guest dies only between frames
        // 30 and 60.
        Assert.False(stage1.activeSelf);
        Assert.False(stern.StatusData.IsDead);
        _game.Run("frames 30");
        Assert.True(stern.StatusData.IsDead);
    }
}
