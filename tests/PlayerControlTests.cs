using System;
using System.Collections.Generic;
using System.Reflection;
using Assets.Scripts.Char;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Npc;
using Assets.Scripts.Weapons;
using StandIn;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The player in a level: the keys drive its CharLogic, and every 0.22 s / 0.3 s NpcController
/// puts its prompts on the status bar of the level screen.
/// </summary>
public class PlayerControlTests : IDisposable
{
    private readonly GameRun _game = new GameRun();

    /// <summary>
    /// Opens level 1 with the scene objects NpcController looks for.
    /// </summary>
    public PlayerControlTests()
    {
        _game.Start();
        Program.SceneContent = name =>
        {
            var root = new GameObject("AssetRoot");
            new GameObject("Gui").transform.SetParent(root.transform, false);
            var level = new GameObject("Level");
            level.transform.SetParent(root.transform, false);
            new GameObject("NpcContainer").transform.SetParent(level.transform, false);
        };
        try
        {
            Program.LoadScene("Lvl01");
        }
        finally
        {
            Program.SceneContent = null;
        }
    }

    public void Dispose()
    {
        NpcController.DestroyAllNpc();
        _game.Dispose();
    }

    /// <summary>
    /// A character from its prefab Npc/&lt;key&gt;, registered as NpcController.CreateNpc does; a
    /// player gets its CharLogic and a knife as NpcAiController gives a common player, a guest the
    /// plain NPC AI.
    /// </summary>
    private static NpcBase AddCharacter(string key, Vector2 position, bool isPlayer)
    {
        var npc = new NpcBase();
        npc.Init(Resources.Load<GameObject>("Npc/" + key));
        npc.SetPostion(new Vector3(position.x, position.y, 90));
        if (isPlayer)
        {
            npc.BaseAiComp = npc.GetNpcCompsData().Clip.AddComponent<CharLogic>();
            NpcController.SetPlayer(npc);
            npc.SetPlayer();
            npc.CurrWeapon = new Weapon(Weapon.WeaponTypeE.Knife);
        }
        else
        {
            npc.BaseAiComp = npc.GetNpcCompsData().Clip.AddComponent<NpcBaseAi>();
        }
        npc.BaseAiComp.Init(npc);
        typeof(NpcController).GetMethod("AddToNpcTodict", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(NpcController.Instance, new object[] { npc });
        return npc;
    }

    private static GameObject Sign(int playerId, string sign)
    {
        return GameController.Instance.GetStatusBarConroller().transform.Find("Player" + playerId + "/" + sign).gameObject;
    }

    private static string SignText(int playerId, string sign)
    {
        return Sign(playerId, sign).transform.Find("Text").GetComponent<tk2dTextMesh>().text;
    }

    private void Hold(KeyCode key, int frames)
    {
        Engine.HoldKey(key);
        _game.Run("frames " + frames);
        Engine.ReleaseKey(key);
    }

    [Fact]
    public void KeysMoveThePlayerStabWithItsKnifeAndUseTheObjectsInRange()
    {
        var player = AddCharacter("Player", new Vector2(0, 0), true);
        var guest = AddCharacter("Guest", new Vector2(60, 0), false);

        // 150 units a second: 20 frames of 1/60 s walk 50 units.
        Hold(KeyCode.D, 20);
        Assert.Equal(50f, player.GetReyCastPosition().x, 3);
        Assert.False(player.StatusData.IsFlipped);
        Hold(KeyCode.W, 2);
        Assert.Equal(5f, player.GetReyCastPosition().y, 3);
        // A grenade flies the way the player last moved, also once it stands still.
        _game.Run("frames 5");
        Assert.Equal(Vector3.up, player.ParamsData.GetLastForce());

        _game.Run("key E");
        Assert.True(guest.StatusData.IsDead);

        Hold(KeyCode.A, 1);
        Assert.True(player.StatusData.IsFlipped);
    }

    [Fact]
    public void NearABodyThePlayerGetsThePickSignAndItTurnsGreenAndAimingMarksTheKillTarget()
    {
        AddCharacter("Player", new Vector2(0, 0), true);
        var body = AddCharacter("Guest", new Vector2(-12, 0), false);
        body.StatusData.IsDead = true;
        var guest = AddCharacter("Guest", new Vector2(15, 0), false);
        Assert.False(Sign(1, "BodySign").activeSelf);

        _game.Run("frames 20");
        Assert.True(Sign(1, "BodySign").activeSelf);
        Assert.Equal("PICK UP BODY", SignText(1, "BodySign"));
        Assert.Equal(Color.green, body.Face.color);
        Assert.Equal(Color.white, guest.Face.color);
        Assert.False(guest.StatusData.IsTarget);

        Engine.HoldKey(KeyCode.LeftControl);
        _game.Run("frames 20");
        Assert.True(guest.StatusData.IsTarget);
        Engine.ReleaseKey(KeyCode.LeftControl);
        _game.Run("frames 20");
        Assert.False(guest.StatusData.IsTarget);

        body.SetPostion(new Vector3(-40, 0, 90));
        _game.Run("frames 20");
        Assert.False(Sign(1, "BodySign").activeSelf);
        Assert.Equal(Color.white, body.Face.color);
    }

    [Fact]
    public void TheHeldPickKeyCarriesTheBodyAlongAndReleasingItDropsIt()
    {
        var player = AddCharacter("Player", new Vector2(0, 0), true);
        var body = AddCharacter("Guest", new Vector2(10, 0), false);
        body.StatusData.IsDead = true;
        _game.Run("frames 20");

        Engine.HoldKey(KeyCode.R);
        Hold(KeyCode.S, 20);
        Assert.Same(body, player.StatusData.CarriedBody);
        Assert.False(body.GetNpcCompsData().CharController.enabled);
        Assert.Equal(-50f, body.GetReyCastPosition().y, 3);

        Engine.ReleaseKey(KeyCode.R);
        _game.Run("frames 1");
        Assert.Null(player.StatusData.CarriedBody);
        Assert.True(body.GetNpcCompsData().CharController.enabled);
        Hold(KeyCode.D, 20);
        Assert.Equal(-50f, body.GetReyCastPosition().y, 3);
        Assert.Equal(0f, body.GetReyCastPosition().x, 3);
    }

    [Fact]
    public void InCoopEachPlayerGetsItsOwnPickSignAndPicksUpTheBodyNearIt()
    {
        // Both players read the one keyboard; the second player's body comes first in
        // NpcController's list, and the first player passes it over.
        var first = AddCharacter("Player", new Vector2(0, 0), true);
        var second = AddCharacter("Player", new Vector2(100, 0), true);
        var secondsBody = AddCharacter("Guest", new Vector2(110, 0), false);
        var firstsBody = AddCharacter("Guest", new Vector2(10, 0), false);
        secondsBody.StatusData.IsDead = true;
        firstsBody.StatusData.IsDead = true;
        _game.Run("frames 20");
        Assert.True(Sign(1, "BodySign").activeSelf);
        Assert.True(Sign(2, "BodySign").activeSelf);

        Hold(KeyCode.R, 1);
        Assert.Same(firstsBody, first.StatusData.CarriedBody);
        Assert.Same(secondsBody, second.StatusData.CarriedBody);
    }
}
