/*
 * Each test builds a level with a FogOfWarController in PlayerView mode and a player spawner at
 * the origin, then adds its own characters. Guest picks the NPC whose collider lies near a point.
 * The tests step frames and check which characters are marked hidden in the fog and how far their
 * sprites have faded.
 */
using System;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Controllers.Npc;
using Assets.Scripts.Npc;
using UnityEngine;
using Xunit;
using AiType = NpcAiController.NpcAiTypeE;

/// <summary>
/// The fog of war of a level whose scene holds a FogOfWarController set to PlayerView beside its
/// spawners: the level's start turns it on once the player is made.
/// </summary>
public class FogOfWarTests : IDisposable
{
    private readonly GameRun _game = new GameRun();

    public void Dispose()
    {
        _game.Dispose();
    }

    private NpcBase Guest(float x, float y)
    {
        // Takes the first collider within 1 unit of (x, y, 90) on the layers in mask 512; if none
        // is found, indexing the empty array throws.
        return NpcController.GetNpcFromObject(Physics.OverlapSphere(new Vector3(x, y, 90), 1f, 512)[0].gameObject);
    }

    private void PlayLevel(Action<GameObject> buildLevel)
    {
        _game.PlayLevel(level =>
        {
            new GameObject("FogOfWar").AddComponent<FogOfWarController>().WarFog = FogOfWarController.FogType.PlayerView;
            GameRun.AddSpawner(level, "Player", AiType.Player, Vector2.zero);
            buildLevel(level);
        });
    }

    [Fact]
    public void PlayerViewFadesOutNpcsOutsideTheViewConeAndInTheOnesInsideEveryFifthOfASecond()
    {
        PlayLevel(level =>
        {
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(200, 0));
            GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(-200, 0));
        });
        var player = NpcController.GetPlayer(1);
        var ahead = Guest(200, 0);
        var behind = Guest(-200, 0);
        Assert.True(FogOfWarController.IsInited);
        // Five frames in, no fog pass has hidden the guest behind yet.
        _game.Run("frames 5");
        Assert.False(behind.StatusData.IsHidenInWarFog);
        Assert.Equal(1f, behind.Face.color.a);

        // Facing right, the cone reaches 230 ahead and 130 behind the player.
        _game.Run("frames 114");
        Assert.False(player.StatusData.IsHidenInWarFog);
        Assert.Equal(1f, player.Face.color.a);
        Assert.False(ahead.StatusData.IsHidenInWarFog);
        Assert.Equal(1f, ahead.Face.color.a);
        Assert.True(behind.StatusData.IsHidenInWarFog);
        Assert.True(behind.Face.color.a < 0.05f);

        // Facing left swaps the roles: the guest at -200 is now 200 ahead, inside 230, and the
        // guest at 200 is 200 behind, beyond 130.
        player.StatusData.IsFlipped = true;
        _game.Run("frames 120");
        Assert.True(ahead.StatusData.IsHidenInWarFog);
        Assert.True(ahead.Face.color.a < 0.05f);
        Assert.False(behind.StatusData.IsHidenInWarFog);
        Assert.True(behind.Face.color.a > 0.95f);
        Assert.False(player.StatusData.IsHidenInWarFog);

        // Leaving the level turns the fog off.
        _game.QuitLevel();
        Assert.False(FogOfWarController.IsInited);
    }

    [Fact]
    public void ACharacterWithoutSpriteDoesNotStopTheOthersFading()
    {
        PlayLevel(level => GameRun.AddSpawner(level, "Guest", AiType.Normal, new Vector2(-200, 0)));
        // Layer 9 is the layer that mask 512 selects, so Guest(0, 20) finds this object even
        // though it has no sprite.
        var faceless = new GameObject("Faceless") { layer = 9 };
        faceless.AddComponent<CharacterController>();
        NpcController.CreateNpc(new Vector2(0, 20), faceless, AiType.Normal, null, null);
        _game.Run("frames 120");
        Assert.Null(Guest(0, 20).Face);
        // The guest at -200 still hides and fades, so the character without a Face does not stop
        // the pass.
        Assert.True(Guest(-200, 0).StatusData.IsHidenInWarFog);
        Assert.True(Guest(-200, 0).Face.color.a < 0.05f);
    }
}
