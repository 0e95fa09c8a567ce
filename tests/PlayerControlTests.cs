using System;
using System.Linq;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Npc;
using StandIn;
using UnityEngine;
using Xunit;
using AiType = NpcAiController.NpcAiTypeE;

/// <summary>
/// The player in a level: the keys drive its CharLogic, and every 0.22 s / 0.3 s NpcController
/// puts its prompts on the status bar of the level screen. The level's scene holds the players'
/// and the guests' spawners, and one more guest far away, so that no kill here ends the level.
/// </summary>
public class PlayerControlTests : IDisposable
{
    private readonly GameRun _game = new GameRun();

    public void Dispose()
    {
        NpcController.DestroyAllNpc();
        _game.Dispose();
    }

    private static Action<GameObject> Spawners(Vector2[] players, Vector2[] guests)
    {
        return level =>
        {
            foreach (var position in players)
                GameRun.AddSpawner(level, "Player", AiType.Player, position);
            foreach (var position in guests.Concat(new[] { new Vector2(1000, 1000) }))
                GameRun.AddSpawner(level, "Guest", AiType.Normal, position);
        };
    }

    private void PlayLevel(params Vector2[] guests)
    {
        _game.PlayLevel(Spawners(new[] { Vector2.zero }, guests));
    }

    private static NpcBase Guest(float x, float y)
    {
        return NpcController.GetNpcList().Single(e => !e.StatusData.IsPlayer && e.GetReyCastPosition() == new Vector3(x, y, 90));
    }

    /// <summary>
    /// A dead guest's body at the position.
    /// </summary>
    private static NpcBase Body(float x, float y)
    {
        var body = Guest(x, y);
        NpcController.KillNpc(body);
        return body;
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
        PlayLevel(new Vector2(60, 0));
        var player = NpcController.GetPlayer(1);
        var guest = Guest(60, 0);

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
        PlayLevel(new Vector2(-12, 0), new Vector2(15, 0));
        var body = Body(-12, 0);
        var guest = Guest(15, 0);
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
        PlayLevel(new Vector2(10, 0));
        var player = NpcController.GetPlayer(1);
        var body = Body(10, 0);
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
        // The second player's body comes first in NpcController's list, and the first player passes
        // it over; each picks with its own key, the first R, the second L.
        _game.PlayCoopLevel(Spawners(new[] { Vector2.zero, new Vector2(100, 0) }, new[] { new Vector2(110, 0), new Vector2(10, 0) }));
        var secondsBody = Body(110, 0);
        var firstsBody = Body(10, 0);
        _game.Run("frames 20");
        Assert.True(Sign(1, "BodySign").activeSelf);
        Assert.True(Sign(2, "BodySign").activeSelf);

        Hold(KeyCode.R, 2);
        Assert.Same(firstsBody, NpcController.GetPlayer(1).StatusData.CarriedBody);
        Assert.Null(NpcController.GetPlayer(2).StatusData.CarriedBody);
        Engine.HoldKey(KeyCode.R);
        Hold(KeyCode.L, 2);
        Assert.Same(secondsBody, NpcController.GetPlayer(2).StatusData.CarriedBody);
    }
}
